/*
 * Drives the editing grid of the inventory settlement form. It handles keyboard shortcuts,
 * per-column double-click pickers, and the insert, delete, duplicate, move and group-load row
 * commands. A product code typed or picked into column 1 triggers product lookups that fill the
 * name, unit, quantity and price cells of the same row. The grid is bound to the shared table dt1,
 * so new rows are added to dt1 and the grid is rebound; row_num and call_balance then run on the
 * updated grid. Most editing actions require the shared edit flag to equal 1, and stopCol, set
 * with Ctrl+S, limits how far Enter moves along a row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmInventorySettlement : Form
    {
        /// <summary>
        /// Runs each time a cell editor opens. It rewires the key handler on the text editor and
        /// attaches product suggestions only while the current cell is in column 1.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
            var control = e.Control as DataGridViewTextBoxEditingControl;
                // Removing before adding keeps a single subscription, because the grid reuses its
                // editing control for later cells; without the removal, each edit would add
                // another handler and every key would be handled several times.
                control.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                control.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
            
            DataTable PRD1 = new DataTable();
            // Passes an empty search term, and column 1 of each returned row becomes a suggestion;
            // the list is rebuilt on every editor open.
            PRD1 = prd.search_get_prd("");
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow datarow1 in PRD1.Rows)
            {
                col.Add(datarow1[1].ToString());
            }
            // Column 1 holds the product code. Every other column turns autocomplete off, because
            // the same reused editor would otherwise keep column 1's suggestions.
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                var autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                    autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    autoText.AutoCompleteCustomSource = col;
                }
            }
            else
            {
                var autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }

        /// <summary>
        /// Key handler for the grid's text editor. F12, F4, F5 and Insert forward to the picker and
        /// row buttons, Enter on column 1 resolves a product, Ctrl+S sets a stop column, and Enter
        /// moves to the next cell. Nothing happens while edit is 0.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            string oldPrdID = "";
            // Reads the value in the PrdID column before anything is committed, so the Enter
            // branch can tell whether the code in cell 1 changed.
            oldPrdID = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();
            
            int Ri = 0, R1,Ci;
            // R1 fixes the row to fill even if the current row moves later. If no cell is current,
            // the indexes fall back to 0 instead of throwing.
            try { Ri = DGV_voucher.CurrentCell.RowIndex; R1 = DGV_voucher.CurrentCell.RowIndex; Ci = DGV_voucher.CurrentCell.ColumnIndex; }
            catch { Ri = 0; R1 = 0; Ci = 0; }

            if (e.KeyCode == Keys.F12)
            {

                // Reuses the double-click logic for the focused cell, so the pickers can also be
                // opened from the keyboard.
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }
            if (e.KeyCode == Keys.F4)
            {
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
            if (e.KeyCode == Keys.Return)
                DGV_voucher.EndEdit();
            // Enter on a non-empty product cell: a single exact match fills the row directly, and
            // anything else opens the product search dialog with the typed text.
            if (e.KeyCode == Keys.Return && Ci == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            { 
                        DGV_voucher.EndEdit();
                        // Exactly one search row counts as an unambiguous match; zero or several
                        // rows fall through to the search dialog.
                        if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                        // The row is refilled only when cell 1 differs from the value read before
                        // the edit, so pressing Enter again on an unchanged code does not reset
                        // the unit or the prices.
                        if (DGV_voucher.Rows[R1].Cells[1].FormattedValue.ToString() != oldPrdID)
                        {
                            // Column 3 of the matched product row is parsed into the shared
                            // UnitIndex, which is then passed to FNgetPrdUnits.
                            UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][3].ToString());

                            // The name goes into cell 2 before cell 1 is overwritten, because its
                            // lookup is keyed on the text still in cell 1. The next line replaces
                            // the typed text with column 0 of the match.
                            DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                            DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                            str.FNgetPrdUnits(DGV_voucher.Rows[R1].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[R1].Cells[4].FormattedValue.ToString(), DGV_voucher, R1, 3, 4, 16, 17, 1);


                            Cursor.Current = Cursors.WaitCursor;
                            // The price lookup receives the product, the average or last-price
                            // choice, the store, the cell 3 text and the cost center. Column 1 of
                            // its first row goes to cell 4 and column 0 to cell 5, and cell 8
                            // copies cell 5. It runs after FNgetPrdUnits, so it sees whatever that
                            // call left in cell 3.
                            DGV_voucher.CurrentRow.Cells[4].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked, this.btnStor.Text, DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString(), this.txtCostCenterID.Text).Rows[0][1].ToString();
                            DGV_voucher.Rows[R1].Cells[5].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[R1].Cells[1].Value.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked, this.btnStor.Text, DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString(), this.txtCostCenterID.Text).Rows[0][0].ToString();
                            DGV_voucher.Rows[R1].Cells[8].Value = DGV_voucher.Rows[R1].Cells[5].Value.ToString();
                            Cursor.Current = Cursors.Arrow;
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            // Focus jumps to column 3 of the same row, so the unit is the next
                            // field edited.
                            DGV_voucher.CurrentCell = DGV_voucher[3, R1];
                        }
                    
                        }
                        else
                        {
                            if(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                            {
                                // The typed text seeds the shared search dialog. When it closes,
                                // select == 1 means a product was chosen; its code and name come
                                // from columns 0 and 1 of the dialog grid's current row.
                                frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                                frmPrdSearch.get_PrdSearch.ShowDialog();
                                if(frmPrdSearch.get_PrdSearch.select == 1)
                                {
                                    DGV_voucher.Rows[R1].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    DGV_voucher.Rows[R1].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    //include price of "total avg Bur"
                                    DGV_voucher.Rows[R1].Cells[4].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked, this.btnStor.Text, DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString(), this.txtCostCenterID.Text).Rows[0][1].ToString();
                                    //end include price of "total avg Bur"
                                    str.FNgetPrdUnits(DGV_voucher.Rows[R1].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[R1].Cells[4].FormattedValue.ToString(), DGV_voucher, R1, 3, 4, 16, 17, 1);

                                    // Unlike the direct-match path, this path calls FNgetPrdUnits
                                    // with a fixed unit index of 1 and fills cell 4 before the
                                    // unit step; cells 5 and 8 then come from the same price
                                    // lookup.
                                    Cursor.Current = Cursors.WaitCursor;
                                    DGV_voucher.Rows[R1].Cells[5].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[R1].Cells[1].Value.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked, this.btnStor.Text, DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString(), this.txtCostCenterID.Text).Rows[0][0].ToString();
                                    DGV_voucher.Rows[R1].Cells[8].Value = DGV_voucher.Rows[R1].Cells[5].Value.ToString();
                                    row_num(DGV_voucher);
                                    auto_size_col(DGV_voucher, 0);
                                    DGV_voucher.CurrentCell = DGV_voucher[3, R1];
                                }
                            }
                        }
            }

            //---------------STOP COL----------------------
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                // Ctrl+S makes the current column the stop column: later columns are tinted
                // orange, and Enter wraps to the next row after reaching it. A stop at column 0
                // leaves stopCol at 0, which the Enter logic treats as no stop.
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // Every column is reset to white first, so the tint of an earlier stop column
                    // is cleared.
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                        DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }

            }
            //-------------------Enter--------------------
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {

                DGV_voucher.EndEdit();
                int endCol = 0;
                // endCol is one past the last column Enter may land on. With no stop it equals the
                // column count; otherwise it is stopCol + 1. For example, stopCol 5 gives endCol
                // 6, so Enter from column 5 wraps to column 1 of the next row.
                if (stopCol == 0) endCol = DGV_voucher.ColumnCount; else endCol = stopCol + 1;
                int Ci1 = DGV_voucher.CurrentCell.ColumnIndex;
                int Ri1 = DGV_voucher.CurrentCell.RowIndex;
                int Rii = DGV_voucher.CurrentCell.RowIndex;
                if (Ci1 < endCol - 1)
                {
                    // Skips hidden columns: on each pass, Ci1 advances if the column after it is
                    // hidden, and the final increment lands on the next column. For example,
                    // starting at column 2 with column 3 hidden and column 4 visible, Ci1 becomes
                    // 3 in the loop and 4 after it.
                    for (int i = Ci1; i < DGV_voucher.ColumnCount - 1; i++)
                        if (DGV_voucher.Columns[Ci1 + 1].Visible == false)
                        {
                            Ci1++;
                        }
                    Ci1++;

                }
                else { Ci1 = 1; Ri1++; }

                // When the target is the grid's last row, a row is appended to dt1 and the grid
                // rebound before focus moves there.
                if (Ri1 == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                // If the target cell cannot be set, for example when Ci1 is past the last column,
                // focus falls back to column 1 of the following row. A row is added first when the
                // starting row was second to last.
                try { DGV_voucher.CurrentCell = DGV_voucher[Ci1, Ri1]; }
                catch
                {

                    if (Rii == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }

                    DGV_voucher.CurrentCell = DGV_voucher[1, (Ri1 + 1)];
                }



            }

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }
        }

        /// <summary>
        /// Opens a picker chosen by the clicked column: 1 for product search, 3 to cycle the unit,
        /// 5 and 8 for price selection, 15 for a date and 20 for a serial. Every branch requires
        /// edit == 1 and skips the grid's last row, and clicks on the header row (-1) do nothing.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0) return;
            // Ri comes from the current cell, not from e.RowIndex, so the F12 key path and mouse
            // clicks both act on the focused row.
            int Ri = DGV_voucher.CurrentCell.RowIndex;
            
            if (e.RowIndex != (-1))
            {
                //----------------------Double Clik-------------------
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {

                        // A non-empty code is stored in the PrdID application setting before the
                        // dialog opens; an empty cell leaves the earlier setting in place.
                        if (DGV_voucher.Rows[Ri].Cells[1].FormattedValue.ToString() != string.Empty)
                            ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[Ri].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Marking the cell dirty and ending the edit commits any in-progress
                            // text before the cells are overwritten.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[Ri].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[Ri].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            //include price of "total avg Bur"
                            DGV_voucher.Rows[Ri].Cells[4].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked,this.btnStor.Text,DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString(), this.txtCostCenterID.Text).Rows[0][1].ToString();
                            //end include price of "total avg Bur"


                            str.FNgetPrdUnits(DGV_voucher.Rows[Ri].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[Ri].Cells[4].FormattedValue.ToString(), DGV_voucher, Ri, 3, 4, 16, 17, 1);

                            Cursor.Current = Cursors.WaitCursor;
                            DGV_voucher.Rows[Ri].Cells[5].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[Ri].Cells[1].Value.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked, this.btnStor.Text, DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString(), this.txtCostCenterID.Text).Rows[0][0].ToString();
                            DGV_voucher.Rows[Ri].Cells[8].Value = DGV_voucher.Rows[Ri].Cells[5].Value.ToString();



                            auto_size_col(DGV_voucher, 0);
                            // This path moves focus to column 4, whereas the Enter path moves it
                            // to column 3.
                            DGV_voucher.CurrentCell = DGV_voucher[4, Ri];

                        }
                    }
                    catch
                    {
                    }
                }

                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // FNgetUnitIndex fills UnitIndex and UnitRdb through ref parameters from the
                    // current unit text and the product code.
                    str.FNgetUnitIndex(DGV_voucher.Rows[Ri].Cells[3].Value.ToString(),
                    DGV_voucher.Rows[Ri].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    // Cycles to the next unit. With UnitRdb 1 the index stays the same; with 2 or
                    // 4 it goes 1→2→1; with 3 or 5 it goes 1→2→3→1. For example, UnitRdb 3 at
                    // index 3 becomes 4 and is then reset to 1.
                    if (UnitRdb != 1) UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;
                    int r = 0;
                    // r selects the column passed to FNgetPrdUnits. Column 11 wins when it is
                    // non-empty, otherwise column 10 is used, and when both are empty the unit
                    // refresh is skipped.
                    if (DGV_voucher.Rows[Ri].Cells[10].Value.ToString() != string.Empty) r = 10;
                    if (DGV_voucher.Rows[Ri].Cells[11].Value.ToString() != string.Empty) r = 11;
                    if (r != 0)
                        str.FNgetPrdUnits(DGV_voucher.Rows[Ri].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[Ri].Cells[4].Value.ToString(), DGV_voucher, Ri, 3, r, 16, 17, 1);

                    // Columns 4, 16 and 17 are paired with setting 19, the same pairing
                    // btnAddGroup_Click uses.
                    Decimal_Point(4, 19);
                    Decimal_Point(16, 19);
                    Decimal_Point(17, 19);
                    auto_size_col(DGV_voucher, 0);
                    //Get Unit Balance

                    string UInd1 = "0";
                    DataTable DT_UI = new DataTable();
                    // This local dt1 hides the form's bound table for the rest of the branch, so
                    // the unit lookup result never touches the grid's data.
                    DataTable dt1 = new DataTable();
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        dt1 = str.getUnitIndex(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString(), DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString());
                        // If no unit row is found, the unit index falls back to "0".
                        if (dt1.Rows.Count > 0) UInd1 = dt1.Rows[0][0].ToString();
                        else UInd1 = "0";
                        // The date argument is 100 years after now. When the call returns rows,
                        // cell 4 is overwritten with the first value.
                        DT_UI = prd.GetPrdBalanceInStockAdg(System.DateTime.Now.AddYears(100), DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UInd1, this.btnStor.Text);
                        if (DT_UI.Rows.Count > 0)
                            DGV_voucher.CurrentRow.Cells[4].Value = DT_UI.Rows[0][0].ToString();

                    }
                    call_balance();

                }

                if (e.ColumnIndex == 5 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {

                    // Columns 5 and 8 share the singleton price dialog. PrdCode is set before it
                    // opens, so the dialog receives this row's product.
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[5].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    // call_balance runs whether or not a price was chosen.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                if (e.ColumnIndex == 8 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[8].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                if (e.ColumnIndex == 15 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    
                    // A new date dialog is created on each click, and the chosen value is stored
                    // in column 15 as a DateTime.
                    ALTENIX.PL.frmSelectDate m = new ALTENIX.PL.frmSelectDate();
                    m.ShowDialog();
                    if (m.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[15].Value = m.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                if (e.ColumnIndex == 20 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // The serial picker's select is a bool, unlike the int flags of the other
                    // dialogs; column 2 of the chosen row goes into column 20.
                    ALTENIX.PL.frmSearchPrdSerial m = new frmSearchPrdSerial();
                    m.ShowDialog();
                    if(m.select)
                    {
                        DGV_voucher.CurrentRow.Cells[20].Value = m.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
            }
        }
      

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Disable Delete key
        /// </summary>

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Cancelling every user delete sends all row removal through btnDelRow_Click, which
            // asks for confirmation first.
            e.Cancel = true;
        }

        /// <summary>
        /// Appends a blank row to dt1, rebinds the grid, and puts the cursor in column 1 of the
        /// second-to-last grid row.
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

        /// <summary>
        /// Deletes the selected rows after the shared two-button dialog confirms (select 0 means
        /// cancel). The grid's last row is never removed, and a grid with only one row returns at
        /// once.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
            {
                return;
            }
            try
            {
                foreach (DataGridViewRow item in DGV_voucher.SelectedRows)
                {
                    if (item.Index == DGV_voucher.Rows.Count - 1) { }
                    else
                        DGV_voucher.Rows.Remove(item);
                }
                // After renumbering, AcceptChanges commits the removals in the bound table, so the
                // rows are dropped rather than left in the Deleted state.
                row_num(DGV_voucher);
            }
            catch { }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
        }

        /// <summary>
        /// F5 handler. Copies into the current cell the value from the nearest row above whose same
        /// column is non-empty; for column 1, the name in column 2 is copied too.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int Ri = DGV_voucher.CurrentCell.RowIndex;
                    int Ci = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        // Walks Ri upward while the row above is empty. For example, from row 5
                        // with rows 4 and 3 empty and row 2 filled, Ri ends at 3 and row 2 is
                        // copied. If no filled row exists, the index drops below zero and the
                        // catch leaves the cell unchanged.
                        if (DGV_voucher.Rows[Ri - 1].Cells[Ci].Value.ToString() == string.Empty) Ri--;

                    }
                    DGV_voucher.CurrentRow.Cells[Ci].Value = DGV_voucher.Rows[Ri - 1].Cells[Ci].Value;
                    if (Ci == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[Ci].Value = DGV_voucher.Rows[Ri - 1].Cells[Ci].Value;
                        DGV_voucher.CurrentRow.Cells[Ci + 1].Value = DGV_voucher.Rows[Ri - 1].Cells[Ci + 1].Value; ;

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, stopping
        /// before the grid's last row.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int Ri = DGV_voucher.CurrentCell.RowIndex;
            int Ci = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {


                    for (int i = Ri + 1; i < DGV_voucher.RowCount - 1; i++)
                        DGV_voucher.Rows[i].Cells[Ci].Value = DGV_voucher.Rows[Ri].Cells[Ci].Value;

                }
            }
            catch { }
        }

        /// <summary>
        /// Insert handler. Appends a row to dt1, shifts every row from the current one down by one,
        /// copying each cell's formatted text, and then blanks columns 1 onward of the current row.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int R1 = DGV_voucher.CurrentCell.RowIndex;

                for (int i = DGV_voucher.RowCount - 1; i > R1; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        // Working from the bottom up means each row is overwritten only after it
                        // has been copied into the row below it.
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    DGV_voucher.Rows[R1].Cells[i].Value = "";
                }

                row_num(DGV_voucher);
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The swap works on the first selected row. row_num runs even when edit is 0, and
                // an empty selection throws and is ignored by the catch.
                if (edit == 1) row_up();
                row_num(DGV_voucher);
            }
            catch
            { }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(DGV_voucher);
            }
            catch
            { }
        }

        /// <summary>
        /// Swaps every column value of the first selected row with the row above, then moves the
        /// selection with it, so repeated clicks keep moving the same data. Nothing happens on row
        /// 0.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    object tempObj = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = tempObj;
                }
                int Ri = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[Ri - 1].Selected = true;
            }
        }

        /// <summary>
        /// Mirror of row_up. It stops at Rows.Count - 2, so data is never swapped into the grid's
        /// last row.
        /// </summary>
        private void row_down()
        {
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    object tempObj = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = tempObj;
                }
                int Ri = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();

                DGV_voucher.Rows[Ri + 1].Selected = true;
            }
        }
        /// <summary>
        /// Formats one cell as a grouped number whose decimal places come from column col of
        /// Point_DT. Text that does not parse as a decimal is left as it is. For example, if that
        /// setting is "00", 1234.5 becomes 1,234.50.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            // Ends the edit first, so the cell value includes any in-progress typing.
            DGV_voucher.EndEdit();
            Decimal r1;
            bool b = Decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out r1);
            if (b)
                DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));


        }
        /// <summary>
        /// Loads a product group. After the dialog is confirmed, rows with an empty product code
        /// are removed (except the grid's last row), and each checked product is written into the
        /// next blank row with prices, unit and formatting; a new row is appended after each one.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int Rii = 0;
            frmLoadStockGrp fg = new frmLoadStockGrp();
            fg.ShowDialog();
            if (fg.select != 1) return;
            Cursor.Current = Cursors.WaitCursor;
            //Fill the first Empty Row
            foreach (DataGridViewRow item in DGV_voucher.Rows)
            {
                // Selection is used as a marker: it is cleared here and then set on every row
                // whose product cell is empty.
                item.Selected = false;
            }
            foreach (DataGridViewRow item in DGV_voucher.Rows)
            {
                if (item.Cells[1].FormattedValue.ToString() == string.Empty)
                    item.Selected = true;
            }
            foreach (DataGridViewRow item in DGV_voucher.SelectedRows)
            {

                if (item.Index == DGV_voucher.Rows.Count - 1) { }
                else
                    DGV_voucher.Rows.Remove(item);
            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
            //End Fill the first Empty Row


            if (dt1.Rows.Count == 1)
                dt1.Rows.Add();
            // Ensures the second-to-last grid row is blank before filling starts there at Rii.
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();

            Rii = DGV_voucher.Rows.Count - 2;
            
            for (int i = 0; i < fg.dataGridView1.Rows.Count; i++)
            {
                // Cell 0 of the dialog grid is a check box whose formatted text must parse as a
                // boolean.
                if (Convert.ToBoolean(fg.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()) == true)
                {
                    // The code and name are written to dt1 directly, while later values go through
                    // grid cells. Both use index Rii, so grid rows and table rows must correspond
                    // one to one.
                    dt1.Rows[Rii][1] = fg.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt1.Rows[Rii][2] = fg.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                   
                    // Both price values are looked up with the cell 3 text that exists before the
                    // unit step below runs.
                    DGV_voucher.Rows[Rii].Cells[4].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[Rii].Cells[1].FormattedValue.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked, this.btnStor.Text, DGV_voucher.Rows[Rii].Cells[3].FormattedValue.ToString(),this.txtCostCenterID.Text).Rows[0][1].ToString();
                    //include price of "total avg Bur"
                    DGV_voucher.Rows[Rii].Cells[5].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[Rii].Cells[1].Value.ToString(), this.rdbAvg.Checked, rdbLastPrice.Checked, this.btnStor.Text, DGV_voucher.Rows[Rii].Cells[3].FormattedValue.ToString(), this.txtCostCenterID.Text).Rows[0][0].ToString();
                    //end include price of "total avg Bur"
                    DGV_voucher.Rows[Rii].Cells[8].Value = DGV_voucher.Rows[Rii].Cells[5].Value.ToString();

                    // The unit step uses unit index 1 and runs after the prices and cell 8 are
                    // set; the Enter path runs it first.
                    str.FNgetPrdUnits(DGV_voucher.Rows[Rii].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[Rii].Cells[4].FormattedValue.ToString(), DGV_voucher, Rii, 3, 4, 16, 17, 1);
                    // Columns 4, 16 and 17 use precision setting 19, and price columns 5 and 8 use
                    // setting 18.
                    Decimal_Point_AddGrp(4, 19, Rii);
                    Decimal_Point_AddGrp(16, 19, Rii);
                    Decimal_Point_AddGrp(17, 19, Rii);
                    Decimal_Point_AddGrp(5, 18, Rii);
                    Decimal_Point_AddGrp(8, 18, Rii);
                    Rii++;

                    // A row is appended after each filled one, so the next checked product finds a
                    // blank row at Rii.
                    dt1.Rows.Add();
                }
            }
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }

        /// <summary>
        /// Opens the stock record form on the current row's product. It first checks the flag in
        /// column 59 of the user's permission row; if that flag is false, a message dialog is shown
        /// and nothing opens.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            Gen str = new Gen();
            DataTable dt = new DataTable();
            dt = str.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);

            if (!Convert.ToBoolean(dt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmStockRecord fs = new frmStockRecord();
            try
            {
                fs.mode = 1;
                // Column 1 of the product lookup is shown as text, and fs.position is set to one
                // less than that number.
                fs.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                fs.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                fs.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Context menu items forward to the row buttons, so the menu, the keys and the buttons
        /// share one code path.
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
    }
}
