/*
 * Handles row-level editing of the stock-out voucher grid DGV_voucher: keyboard shortcuts,
 * double-click lookup dialogs, adding, inserting, deleting, duplicating and moving rows, loading a
 * group of products, and choosing a book. All of it reads the shared edit flag; most editing needs
 * edit to be 1. It also shares the bound DataTable dt1, the stop column stopCol and the unit state
 * UnitIndex/UnitRdb. Product codes entered in column 1 lead to str.FNgetPrdUnits, which fills
 * columns 3 to 6 of that row, and to an optional default price in column 7. These handlers never
 * delete rows from, or navigate into, the grid's last row; they add rows to dt1 and rebind when
 * they need more. After any change to the row layout they call row_num and auto_size_col.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Management;
using FastReport;

using ALTENIX.BL;
using ALTENIX.DAL;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Timers;
using System.Drawing.Drawing2D;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorOut : Form
    {
        /// <summary>
        /// Runs before the grid handles a key. Function keys start the row commands through their
        /// buttons. Enter in column 1 resolves a product code, Ctrl+S sets a stop column, and
        /// Return moves the cursor. When edit is 0 no key has any effect.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
                return;
            // x keeps the column-1 text as it was before this key press. The lookup below compares
            // against it, so units and price are reloaded only when the resolved code differs from
            // what the row already held.
            string x = "";
            x = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
            int current_row, current_row1, current_column;
            // When there is no current cell, the row and column fall back to 0 instead of
            // throwing.
            try
            {
                current_row = DGV_voucher.CurrentCell.RowIndex;
                current_row1 = DGV_voucher.CurrentCell.RowIndex;
                current_column = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                current_row = 0;
                current_row1 = 0;
                current_column = 0;
            }

            // F12 calls the double-click handler on the current cell, so every double-click lookup
            // can also be reached from the keyboard.
            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher,
                new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }
            //حذف السطر
            if (e.KeyCode == Keys.F4)
            {
                // F4, F5 and Insert go through PerformClick, so each button's own checks, such as
                // the edit test and the delete confirmation, still apply.
                btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }
            // Committing the edit first makes FormattedValue hold the text just typed, which the
            // column-1 test below depends on.
            if (e.KeyCode == Keys.Enter)
                DGV_voucher.EndEdit();

            // The product lookup runs only for Enter in column 1 on a row whose code cell is not
            // empty.
            if (e.KeyCode == Keys.Enter && current_column == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                //Search same Code
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // When the search returns exactly one row, its column 3 gives the unit index,
                    // column 1 the name written to cell 2, and column 0 the code written back to
                    // cell 1. The query runs again for each of these values.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());

                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    // Cell 4 is set to "1" only when it is blank, so a value the user already
                    // entered is kept.
                    if (DGV_voucher.Rows[current_row].Cells[4].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[current_row].Cells[4].Value = "1";

                    // If the row already held code "100" and Enter is pressed again on "100", the
                    // code equals x. In that case FNgetPrdUnits is skipped and the row keeps its
                    // current unit columns.
                    if (DGV_voucher.Rows[current_row].Cells[1].FormattedValue.ToString() != x)
                        str.FNgetPrdUnits(DGV_voucher.Rows[current_row].Cells[1].Value.ToString(), UnitIndex,
                        DGV_voucher.Rows[current_row].Cells[4].FormattedValue.ToString(), DGV_voucher, current_row, 3, 4, 5, 6, 1);

                    // Index 0 of cmbDefultPrice means no default price. Any other index n takes
                    // column n-1 of the price table for this unit, so index 2 reads column 1.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[current_row].Cells[1].FormattedValue.ToString() != x)
                    {
                        DGV_voucher.Rows[current_row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(),
                        UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    // The cursor moves to column 3 of the same row once the product is filled in.
                    DGV_voucher.CurrentCell = DGV_voucher[3, current_row];
                }
                else
                {
                    // Zero or several matches open frmPrdSearch with the typed text already in its
                    // search box.
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        // select equal to 1 means a product was picked. Its code and name come
                        // from columns 0 and 1 of the search grid's current row.
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[current_row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[current_row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[current_row].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[current_row].Cells[4].Value = "1";
                            // Unlike the exact-match branch, the units here are loaded with unit
                            // index 1 rather than the product's own unit index.
                            str.FNgetPrdUnits(DGV_voucher.Rows[current_row].Cells[1].Value.ToString(), 1,
                            DGV_voucher.Rows[current_row].Cells[4].FormattedValue.ToString(), DGV_voucher, current_row, 3, 4, 5, 6, 1);

                            // The default price is read the same way as above, but for unit index
                            // 1.
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[current_row].Cells[1].FormattedValue.ToString() != x)
                            {
                                DGV_voucher.Rows[current_row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(),
                                1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, current_row];
                        }
                    }
                }
            }
            //ايقاف العمود
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                // Ctrl+S makes the current column the stop column. All columns are repainted
                // white, then every column after it is painted orange. For example, stopCol 4
                // turns columns 5 onward orange, and Return in column 4 then wraps to the next
                // row.
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int col = stopCol+1; col < DGV_voucher.ColumnCount; col++)
                        DGV_voucher.Columns[col].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    // If the colouring throws, stopCol goes back to 0, which the Return navigation
                    // treats as having no stop column.
                    stopCol = 0;
                }
            }

            // Keys.Return and Keys.Enter have the same value. This block therefore also runs right
            // after the column-1 lookup above, starting from the cell that lookup selected. It
            // requires no modifier keys and a current row that is not the last grid row.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int stopEnd = 0; ;

                // With stopCol 0 the limit is the column count. With 12 columns, the cursor moves
                // right until column 11 and then wraps.
                if (stopCol == 0)
                    stopEnd = DGV_voucher.ColumnCount;
                else stopEnd = stopCol + 1;

                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                int rowp = DGV_voucher.CurrentCell.RowIndex;

                // While the current column is before the limit, the cursor advances one column and
                // skips hidden ones. For example, from column 2 with column 3 hidden and column 4
                // visible, the loop raises col to 3 and the final increment lands on 4.
                if (col < stopEnd - 1)
                {
                    for (int i = col; i < DGV_voucher.ColumnCount - 1; i++)
                        if (!DGV_voucher.Columns[col + 1].Visible)
                        {
                            col++;
                        }
                    col++;
                }
                else
                {
                    // At or past the limit, the cursor wraps to column 1 of the next row, and
                    // column 0 is never entered.
                    col = 1;
                    row++;
                }
                // If the target is the grid's last row, a row is first added to dt1 and the grid
                // rebound, so the cursor lands on a data row.
                if (row == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                // If assigning the target cell throws, the cursor falls back to column 1 of the
                // row after the target. A dt1 row is added first when the starting row was the
                // second-to-last grid row.
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[col, row];
                }
                catch
                {
                    if (rowp == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, row + 1];
                }
            }
            // The edit is committed once more after any navigation, so the value is stored in the
            // cell it was typed into.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                DGV_voucher.EndEdit();
            }
        }

        /// <summary>
        /// Opens the lookup dialog that matches the double-clicked column: 1 for product, 3 for
        /// unit, 7 for price, 10 for date, 11 for serial. Each lookup needs edit equal to 1 and a
        /// row other than the grid's last row, and the price lookup also needs a product code.
        /// Double-clicks on the header row (RowIndex -1) are ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0)
                return;
            int current_row = DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                //Search  Product
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // Here the current code reaches the search form through
                        // Properties.Settings.Default.PrdID, not through its search box as in the
                        // Enter path.
                        if (DGV_voucher.Rows[current_row].Cells[1].FormattedValue.ToString() != string.Empty)
                            Properties.Settings.Default.PrdID = DGV_voucher.Rows[current_row].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Marking the cell dirty and ending the edit commits any in-progress
                            // text before the selected values are written. The empty catch leaves
                            // the row unchanged if the dialog or the unit loading throws.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[current_row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[current_row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[current_row].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[current_row].Cells[4].Value = "1";
                            str.FNgetPrdUnits(DGV_voucher.Rows[current_row].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[current_row].Cells[4].FormattedValue.ToString(),
                            DGV_voucher, current_row, 3, 4, 5, 6, 1);
                            auto_size_col(DGV_voucher, 0);
                            // After a product is picked, the cursor goes to column 4.
                            DGV_voucher.CurrentCell = DGV_voucher[4, current_row];
                        }
                    }
                    catch
                    {
                    }
                }

                //Search Units
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // Each double-click on column 3 moves to the next unit. FNgetUnitIndex returns
                    // the row's current unit index and UnitRdb by ref. When UnitRdb is 1 the index
                    // stays the same. Values 2 and 4 wrap after index 2, and values 3 and 5 wrap
                    // after index 3. For example, UnitRdb 3 at index 3 goes to 4 and then back to
                    // 1.
                    str.FNgetUnitIndex(DGV_voucher.Rows[current_row].Cells[3].Value.ToString(),
                        DGV_voucher.Rows[current_row].Cells[1].Value.ToString(),
                        ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1)
                        UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2)
                        UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3)
                        UnitIndex = 1;

                    str.FNgetPrdUnits(DGV_voucher.Rows[current_row].Cells[1].Value.ToString(), UnitIndex,
                    DGV_voucher.Rows[current_row].Cells[4].Value.ToString(), DGV_voucher, current_row, 3, 4, 5, 6, 1);

                    // Columns 4, 5 and 6 are passed to Decimal_Point with 19, the same Point_DT
                    // column that Decimal_Point_AddGrp uses for these cells. call_balance is then
                    // invoked on the changed values.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                // The chosen price is written to column 7 only when the dialog reports select 1.
                // call_balance and the column resize run whether or not a price was chosen.
                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                //Check exp.Date
                if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // A new date dialog is created on each double-click. Its DateTime value is
                    // stored in column 10 only when select is 1.
                    ALTENIX.PL.frmSelectDate frm = new ALTENIX.PL.frmSelectDate();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[10].Value = frm.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }                   
                //Check SerialNumber
                if (e.ColumnIndex == 11 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // Here select is a bool. On success, column 11 receives column 2 of the serial
                    // search grid's current row.
                    frmSearchPrdSerial frm = new frmSearchPrdSerial();
                    frm.ShowDialog();
                    if (frm.select)
                    {
                        DGV_voucher.CurrentRow.Cells[11].Value = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }

                }
            }
        }

        /// <summary>
        /// Resizes the columns whenever the cursor leaves a row, so they fit values entered in that
        /// row.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Row deletion started by the user on the grid is always cancelled. Rows are removed only
        /// through btnDelRow and the group loader.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }
 
        /// <summary>
        /// With edit equal to 1, adds a row to dt1, rebinds and puts the cursor on column 1 of
        /// index Rows.Count-2, which is the new row just above the grid's last row. For example,
        /// three data rows become four, Rows.Count becomes 5, and the cursor goes to index 3.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();

            }

        }
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // When only the grid's last row remains there is nothing to delete.
            if (DGV_voucher.Rows.Count == 1)
                return;
            // Asks for confirmation. select 0 means the user declined, and nothing is removed.
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
            {

            }
            else
            {
                try
                {
 
                        // Removes every selected row except the grid's last row, and exceptions
                        // during removal are swallowed. Afterwards AcceptChanges is called on the
                        // bound DataTable.
                        foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
                        {
                            if (row.Index == DGV_voucher.Rows.Count - 1)
                            {

                            }
                            else
                                DGV_voucher.Rows.Remove(row);
                        }
                    row_num(DGV_voucher);


                }
                catch
                {
                }
                (DGV_voucher.DataSource as DataTable).AcceptChanges();
 
            }

        }

        /// <summary>
        /// Fills the current cell from the nearest row above whose value in the same column is not
        /// empty. From row 5, with rows 4 and 3 empty and row 2 filled, x drops from 5 to 3 and row
        /// 2's value is copied. If no filled row exists above, indexing row -1 throws, the empty
        /// catch swallows it, and nothing is copied.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int x = DGV_voucher.CurrentCell.RowIndex;
                    int y = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[x - 1].Cells[y].Value.ToString() == string.Empty)
                            x--;
                    }
                    DGV_voucher.CurrentRow.Cells[y].Value = DGV_voucher.Rows[x - 1].Cells[y].Value;

                    // When duplicating column 1, column 2 is copied from the same source row as
                    // well.
                    if (y == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[y].Value = DGV_voucher.Rows[x - 1].Cells[y].Value;
                        DGV_voucher.CurrentRow.Cells[y + 1].Value = DGV_voucher.Rows[x - 1].Cells[y + 1].Value;
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it. Any
        /// exception ends the copy at that row without a message.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int x = DGV_voucher.CurrentCell.RowIndex;
            int y = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = x + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[y].Value = DGV_voucher.Rows[x].Cells[y].Value;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Appends a row to dt1, then shifts rows down one place from the bottom up to the cursor
        /// row. Cells are copied as formatted strings, so each shifted cell takes the text shown in
        /// the grid. Finally columns 1 onward of the cursor row are blanked. For example, with the
        /// cursor at row 1, row 2 receives row 1's values and row 1 is cleared, while its column 0
        /// is refreshed by row_num.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;

                int x = DGV_voucher.CurrentCell.RowIndex;
                for (int i = DGV_voucher.RowCount - 1; i > x; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }

                for (int j = 1; j < DGV_voucher.Columns.Count; j++)
                {
                    DGV_voucher.Rows[x].Cells[j].Value = "";
                }
                row_num(DGV_voucher);

            }
        }

        /// <summary>
        /// Rows move only when edit is 1, but row_num always runs. Exceptions, such as when no row
        /// is selected, are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(DGV_voucher);

            }
            catch
            {
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Swaps every column value of the first selected row with the row above, then selects the
        /// row above, so repeated clicks keep moving the same data upward. Row 0 is not moved.
        /// </summary>
        private void row_up() //دالة نقل الصف إلى أعلى
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object val1 = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;

                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value =
                        DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;

                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = val1;

                }
                int index1 = DGV_voucher.SelectedRows[0].Index;

                DGV_voucher.ClearSelection();

                DGV_voucher.Rows[index1 - 1].Selected = true;

            }
        }
        private void row_down() //دالة نقل الصف إلى أسفل
        {
            // The limit is Rows.Count-2, the last data row, so data is never swapped into the
            // grid's last row.
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object val = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;

                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value =
                        DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;

                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = val;

                }
                int index1 = DGV_voucher.SelectedRows[0].Index;

                DGV_voucher.ClearSelection();

                DGV_voucher.Rows[index1 + 1].Selected = true;

            }

        }

        /// <summary>
        /// Formats one cell in place when its shown text parses as a decimal. The format is "#,0."
        /// followed by the text of Point_DT.Rows[0][col], so if that text were "00", 1234.5 would
        /// become "1,234.50". Cells that are not numeric are left unchanged.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            DGV_voucher.EndEdit();
            //يفحص إذا الخلية هي رقم أو حرف
            decimal rr1;
            bool isNumice = decimal.TryParse(DGV_voucher.Rows[row].Cells[cell]
                          .FormattedValue.ToString(), out rr1);
            if (isNumice)
                DGV_voucher.Rows[row].Cells[cell].Value =
                    Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}",
                    Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Opens frmLoadStockGrp and, when a group is confirmed, first removes every row with an
        /// empty code, keeping the grid's last row. Each checked row of the dialog then fills one
        /// voucher row with code, name, units, optional default price and number formatting, and a
        /// blank row is appended after it.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int i = 0;
            frmLoadStockGrp frm = new frmLoadStockGrp();
            frm.ShowDialog();
            if (frm.select != 1)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Clearing the selection and then selecting the empty-code rows lets the removal loop
            // below work the same way as in btnDelRow.
            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                r.Selected = false;
            }

            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                if (r.Cells[1].FormattedValue.ToString() == string.Empty)
                    r.Selected = true;
            }

            foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
            {
                if (row.Index == DGV_voucher.Rows.Count - 1)
                {

                }
                else
                    DGV_voucher.Rows.Remove(row);
            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();

            // dt1 keeps at least two rows, so index Rows.Count-2 is a valid row to start from.
            while (dt1.Rows.Count < 2)
                dt1.Rows.Add();
            // When the row before the grid's last row already has a code, another row is added, so
            // i starts on an empty row.
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();
            i = DGV_voucher.Rows.Count - 2;

            for (int x = 0; x < frm.dataGridView1.Rows.Count; x++)
            {

                // Column 0 of the dialog grid is a checkbox, and unchecked rows are skipped.
                if (Convert.ToBoolean(frm.dataGridView1.Rows[x].Cells[0].FormattedValue.ToString()))
                {
                    // Values are written straight into dt1 and then read through DGV_voucher at
                    // the same index. This relies on grid row i being bound to dt1 row i.
                    dt1.Rows[i][1] = frm.dataGridView1.Rows[x].Cells[1].FormattedValue.ToString();
                    dt1.Rows[i][2] = frm.dataGridView1.Rows[x].Cells[2].FormattedValue.ToString();
                    dt1.Rows[i][4] = "1";

                    str.FNgetPrdUnits(DGV_voucher.Rows[i].Cells[1].Value.ToString(), 1,
                        DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(), DGV_voucher, i, 3, 4, 5, 6, 1);
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher.Rows[i].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(),
                        1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }

                    // Columns 4 to 6 use the Point_DT column 19 format and column 7 uses column
                    // 18, matching the double-click unit path.
                    Decimal_Point_AddGrp(4, 19, i);
                    Decimal_Point_AddGrp(5, 19, i);
                    Decimal_Point_AddGrp(6, 19, i);
                    Decimal_Point_AddGrp(7, 18, i);

                    // Adding a dt1 row after each product means the next product fills a fresh row
                    // and a blank row stays at the end.
                    i++;
                    dt1.Rows.Add();
                }
            }
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }


       
        /// <summary>
        /// Checks the user's menu permission flag in column 59 of get_menu_permmesions and shows a
        /// message when it is false. Otherwise it opens frmStockRecord in mode 1 on the product of
        /// the current row. Column 1 of searach_Prd_by_ID is shown as the position text and, less
        /// one, used as the zero-based position, so "7" gives 6. Any exception, such as no matching
        /// product, is swallowed.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            Gen acc = new Gen();
            DataTable dt = new DataTable();
            dt = acc.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmStockRecord frm = new frmStockRecord();
                try
                {
                    frm.mode = 1;
                    frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                    frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                    frm.ShowDialog();

                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// These context-menu items only start the matching buttons, so they share the buttons'
        /// checks.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }

        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }

        /// <summary>
        /// Saves the current book number to Settings.StorOut before showing the book list. After a
        /// book is chosen, it loads that book's vouchers into dt and shows the last one. If the
        /// book's password check fails, the method returns at once and skips everything below.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmStorOutBook frm = new frmStorOutBook();
            Properties.Settings.Default.StorOut = txtBookNo.Text;
            Properties.Settings.Default.Save();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                try
                {
                    if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "StorOut"))
                    {
                        return;
                    }
                    // The book's number, name and starting number come from columns 0, 1 and 2 of
                    // the chosen row.
                    txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                    txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                 
                    txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;

                    // dt and acc are form fields. dt holds the vouchers of the chosen book, and
                    // the code below uses it to set the navigation and button states.
                    dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {

                    // If loading the book throws, a message is shown, the book list opens again,
                    // and the voucher buttons are disabled.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frm.ShowDialog();

                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;

                }
            }
            try
            {
                if (frm.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;


                    // The position is set to the last voucher and shown one-based. An empty book
                    // shows "1". For example, 5 vouchers give position 4 and the text "5".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = Convert.ToString(position + 1);
                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";

                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;

                    // With the position set to the last voucher, Next and Last stay disabled here.
                    // Back and First are enabled once there are two or more vouchers.
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    get_last_pruch_no();
                    get_last_pruch_deteles();

                }
            }
            catch
            {
            }

            // Runs even when the book dialog was cancelled, using whatever dt currently holds.
            // With no vouchers it disables the voucher buttons and clears the header fields. It
            // also resets dt1 to two blank rows, rebinds the grid and sets the post label to
            // yellow.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;

                txtRemarks.Clear();

                txtAccID.Clear();
                txtAccName.Clear();

                txtAccID1.Clear();
                txtAccName1.Clear();

                btnStorExport.Text = "";
                btnRakExport.Text = "";

                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();

                call_balance();
                DGV_voucher.DataSource = dt1;
                lblPost.BackColor = Color.Yellow;
                lblPost.Text = "غير مرحل";
                txtEntNo.Clear();

            }
        }
    }
}
