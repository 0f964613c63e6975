/*
 * Handles the grid side of a product requisition voucher: the grid's mouse, key and edit events,
 * the button and menu handlers that act on its rows, and its custom painting. Most row changes go
 * through FNgetPrdUnits to fill the unit and quantity columns 3–6. They then go through
 * Decimal_Point to format numbers and call_balance to refresh totals, which the last grid row
 * shows through amt1–amt4. Nearly every handler acts only while edit is 1. Grid work mostly goes
 * through CurrentRow/CurrentCell, so the helpers act on whichever cell is current when they are
 * called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PopupControl;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    partial class frmPrdRequist
    {
        /// <summary>
        /// Adds the rows ticked in frmLoadStockGrp to the voucher. It clears empty rows first, then
        /// writes each ticked product into dt1 starting at the first free row before the last grid
        /// row.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int i = 0;
            frmLoadStockGrp frm = new frmLoadStockGrp();
            frm.ShowDialog();

            // select must be 1 for the dialog to count as confirmed; any other value leaves the
            // grid untouched.
            if (frm.select != 1)
                return;
            Cursor.Current = Cursors.WaitCursor;

            DataGridViewRow r;

            // Every row is deselected first so that only rows with an empty product code (column
            // 1) end up selected for removal below.
            foreach (DataGridViewRow row in DGV_voucher.Rows)
            {
                r = row;
                r.Selected = false;
            }
            foreach (DataGridViewRow item in DGV_voucher.Rows)
            {
                r = item;
                if (r.Cells[1].FormattedValue.ToString() == string.Empty)
                    r.Selected = true;
            }
            foreach (DataGridViewRow item2 in DGV_voucher.SelectedRows)
            {
                r = item2;
                // The last grid row is never removed, because CellPainting draws the totals in it.
                if (r.Index == DGV_voucher.Rows.Count - 1)
                {
                }
                else
                    DGV_voucher.Rows.Remove(r);
            }

            (DGV_voucher.DataSource as DataTable).AcceptChanges();

            // With only one row left, a row is added so there is a row to fill above the last row.
            if (dt1.Rows.Count == 1)
                dt1.Rows.Add();

            // If the row just above the last one already holds a product, a blank row is added so
            // that new products do not overwrite it.
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();

            // The same index i addresses both dt1 and DGV_voucher, so their rows must line up. For
            // example, with 5 grid rows the first ticked product goes into row 3.
            i = DGV_voucher.Rows.Count - 2;
            for (int row = 0; row < frm.dataGridView1.Rows.Count; row++)
            {
                // Column 0 of the picker grid is the tick box; only rows whose formatted value
                // parses as true are copied.
                if (Convert.ToBoolean(frm.dataGridView1.Rows[row].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[i][1] = frm.dataGridView1.Rows[row].Cells[1].FormattedValue.ToString();
                    dt1.Rows[i][2] = frm.dataGridView1.Rows[row].Cells[2].FormattedValue.ToString();

                    // Quantity starts at "1", and FNgetPrdUnits is called with unit index 1 to
                    // fill the unit and quantity columns 3–6 for row i.
                    dt1.Rows[i][4] = "1";
                    str.FNgetPrdUnits(DGV_voucher.Rows[i].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(), DGV_voucher, i, 3, 4, 5, 6, 1);
                    // Index 0 of cmbDefultPrice means no default price. Any later entry k reads
                    // column k-1 of the product's price table, so entry 2 takes column 1.
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher.Rows[i].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    Decimal_Point_AddGrp(4, 19, i);
                    Decimal_Point_AddGrp(5, 19, i);
                    Decimal_Point_AddGrp(6, 19, i);
                    Decimal_Point_AddGrp(7, 18, i);
                    
                    // After each product, i moves down and a fresh blank row is added so the next
                    // ticked product has a row to fill.
                    i++;
                    dt1.Rows.Add();
                }

            }
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }

        /// <summary>
        /// Opens the stock record of the product in the current row. It first checks column 59 of
        /// the user's menu permission row, which must parse as true.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            DataTable dtx = new DataTable();
            dtx = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dtx.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmStockRecord frm = new frmStockRecord();

            
            // Any failure, such as no current row or an unknown product code, is swallowed and the
            // record form is not shown.
            try
            {
                frm.mode = 1;
                // The value in column 1 of the product's search result is shown as the position,
                // and the same value minus 1 is passed as the zero-based position.
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();

                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;

                frm.ShowDialog();
            }
            catch
            {


            }
        }

        /// <summary>
        /// These four menu handlers only forward to the row buttons, so the menu and the buttons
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

        /// <summary>
        /// Form-level keyboard shortcuts. Enter moves focus to the next control outside the grid
        /// and is suppressed inside it; the function keys, Escape and Ctrl+D press their buttons.
        /// </summary>
        private void frmStorIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && DGV_voucher.Focused)
                    e.SuppressKeyPress = true;
            }

            if (e.KeyData == (Keys.Control | Keys.D))//Ctrl+D
                btnDuplicatVocher.PerformClick();

            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }

            // Right and Left step between vouchers only while btnNext or btnBack is enabled.
            if ((e.KeyCode == Keys.Right && btnNext.Enabled == true))
            {
                btnNext.PerformClick();
            }

            if ((e.KeyCode == Keys.Left && btnBack.Enabled == true))
            {
                btnBack.PerformClick();
            }
            // When not editing, the arrow keys are marked handled as well.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0))
                e.Handled = true;
        }

        private void frmStorIn_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// set_optons runs on every close attempt, even one the user then cancels. With unsaved
        /// edits (edit 1), the close is cancelled unless the Yes/No dialog returns select 1.
        /// </summary>
        private void frmStorIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        /// <summary>
        /// Runs load once the form is visible, then fills an empty or placeholder date with now.
        /// </summary>
        private void frmStorIn_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            load();
            dateTextValidate(dtpDate);
            // Without permission "32" (column 5 of its first row), tabPage3 is hidden by moving it
            // to a TabControl that is never shown.
            TabControl t = new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("32").Rows[0][5].ToString()))
            {
                tabPage3.Parent = t;
                tabControl1.Refresh();

            }
        }

        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // The non-short-circuit | evaluates both tests; either the placeholder text or an
            // empty text resets the date to today.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
            
        }

        /// <summary>
        /// In edit mode, clicking column 0 switches to full-row selection so whole rows can be
        /// picked for the row menu; any other column goes back to row-header selection. If there is
        /// no current cell, col stays 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {                
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                
              
            }
            if (col == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

        }

        /// <summary>
        /// Double-click actions in edit mode. Column 1 picks a product, column 3 cycles the unit
        /// and column 7 picks a price. The last (totals) row is always excluded.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0)
            return;
            int row = DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // An existing code is copied into the PrdID setting before the search
                        // dialog opens, so the dialog can use it as its starting product.
                        if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                            Properties.Settings.Default.PrdID = DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // The edit is committed before new values are written, so typing in
                            // progress does not overwrite the chosen product.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty)
                            DGV_voucher.Rows[row].Cells[4].Value = "1";
                            // Units are reloaded with unit index 1 and quantity "1", even if
                            // column 4 already held another quantity. The cursor then moves to
                            // column 4 so the quantity can be typed next.
                            str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), 1, "1", DGV_voucher, row, 3, 4, 5, 6,1);
                            
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[4, row];
                        }
                     
                    }
                    catch
                    { }

                }
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // FNgetUnitIndex returns the current unit index and UnitRdb through ref. The
                    // index then steps forward and wraps according to how many units UnitRdb
                    // allows.
                    str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);


                    // UnitRdb 1 keeps the index. UnitRdb 2 or 4 cycles 1→2→1, and 3 or 5 cycles
                    // 1→2→3→1; for example, UnitRdb 3 at index 3 becomes 4 and wraps to 1.
                    if (UnitRdb != 1)
                        UnitIndex++;

                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2)
                        UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3)
                        UnitIndex = 1;

                    str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[4].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6,1);
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                // The price picker opens only for a row that has a product code; the chosen price
                // goes into column 7.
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
            }


        }

        /// <summary>
        /// After an edit of quantity column 4, 5 or 6, the other unit quantities are recomputed
        /// from the typed value.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            bool b;
            // Since edit 0 returned above, the else branch covers any edit value other than 0 and
            // 1, which skips the recalculation.
            if (edit == 1)
            {
                if (col == 4 || col == 5 || col == 6)
                    b = false;
                else
                    b = true;
            }
            else
                b = true;
            if (!b)
            {
                // typedUnit (1, 2 or 3) tells FNgetPrdUnits which unit column holds the typed
                // value, so the other two are derived from it.
                int typedUnit = 0;
                if (col == 4) typedUnit = 1;
                if (col == 5) typedUnit = 2;
                if (col == 6) typedUnit = 3;

                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                
                

                // chk_numiric blanks a non-numeric entry before it is passed on as the quantity.
                chk_numiric(col);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[col].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6,typedUnit);
                
            
            }
            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                Decimal_Point(4, 19);
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);
            }



        }

        /// <summary>
        /// Highlights the header and the cell being entered in edit mode. CellLeave resets the
        /// header colours and clears cell styles again.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            if (col != 0 && edit == 1)
            {

                DataGridViewColumn c = DGV_voucher.Columns[col];
                c.HeaderCell.Style.BackColor = Color.Orange;
                c.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }


        }

        /// <summary>
        /// Uses each cell's value as its tooltip. A null value or a header index of -1 throws and
        /// is ignored, leaving the tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell c = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c.ToolTipText = e.Value.ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Leaving a cell commits the edit, removes the highlight, formats the numeric columns,
        /// checks the product code, fills a default price and refreshes totals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            DGV_voucher.EndEdit();
            try
            {
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;

                if (col != 0)
                {
                    DataGridViewColumn c = DGV_voucher.Columns[col];
                    c.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    c.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    // Column 7 reads its pattern from Point_DT column 18, while the quantity
                    // columns 4–6 use column 19.
                    Decimal_Point(7, 18);
                }
                
            }
            catch
            {


            }
            // Every cell that has its own style has it set to null, which removes the yellow
            // highlight left by CellEnter anywhere in the grid.
            for (int row = 0; row < DGV_voucher.RowCount; row++)
            {
                for (int col = 0; col < DGV_voucher.ColumnCount; col++)
                {
                    if (DGV_voucher.Rows[row].Cells[col].HasStyle)
                    {
                        DGV_voucher.Rows[row].Cells[col].Style = null;
                    }
                }

            }
            // The code is checked against the PrdCard table with DataTable.Select, with single
            // quotes doubled to escape them in the filter. If no product matches, code, name and
            // unit are cleared.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }
            if (edit == 1 && e.ColumnIndex == 1)
            {
                // A default price is filled only when leaving column 1 with a code present, column
                // 7 still empty and a default price chosen. The index mapping is the same as in
                // btnAddGroup_Click.
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty && cmbDefultPrice.SelectedIndex != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                }
            }
            // Columns 4–8 of the current row are checked one by one, and any text that is not a
            // number is cleared before call_balance totals them.
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            chk_numiric(8);
            call_balance();
        }

        /// <summary>
        /// Commits the edit and clears the given column of the current row when its text does not
        /// parse as a decimal. For example, "12a" becomes "", and an empty cell stays empty.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal i;
            bool t = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out i);
            if (!t)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
            

        }

        /// <summary>
        /// Rewrites a numeric cell of the current row with thousands grouping. The text in row 0 of
        /// Point_DT column col is appended after "0." to form the pattern; if it were "00", 1234.5
        /// would become "1,234.50".
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal i;
            bool t = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out i);
            if (t)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Right-click menus: contextMenuStrip1 on column 0 in full-row selection while editing,
        /// and contextMenuStrip2 on any other column. If there is no current cell, col stays 0, so
        /// contextMenuStrip2 is not shown.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                
              
            }
            if (e.Button == MouseButtons.Right)
            {
                if (edit == 1)
                    if (col == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {

                        contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition);

                    }

            }
            // The row-count check comes after the first menu, so contextMenuStrip1 can still
            // appear on an empty grid.
            if (DGV_voucher.Rows.Count == 0)
            return;
            if (e.Button == MouseButtons.Right)
            {
                if(col != 0)
                contextMenuStrip2.Show(System.Windows.Forms.Control.MousePosition);
            }


        }

        /// <summary>
        /// Custom painting of the header row, the row-number column 0 and the last (totals) row.
        /// Any other cell is left to default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {

                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                int col = DGV_voucher.CurrentCell.ColumnIndex;

                StringFormat sfrTextDraw = new StringFormat();
                sfrTextDraw.Alignment = StringAlignment.Center;
                
                

                // x holds the cell's top and y its left. The text rectangle starts 5 pixels below
                // the cell's top edge.
                float x, y, w2, h2;
                x = e.CellBounds.Y;
                y = e.CellBounds.X;
                w2 = e.CellBounds.Width;
                h2 = e.CellBounds.Height;
                RectangleF recT = new RectangleF(y, x + 5, w2, h2);
                
                
                Pen p = new Pen(DGV_voucher.GridColor, 1);

                 for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    //this is for the header
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font ft = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        brush.Dispose();
                        // The header of the current column is drawn in blue on the selectedColumn
                        // image while editing; all other headers are black on ColuomBackGround.
                        if (i == col && edit == 1)
                            brush = new SolidBrush(Color.Blue);
                        else
                            brush = new SolidBrush(Color.Black);
                        if (i == col && edit == 1)
                            
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, ft, brush, recT, sfrTextDraw);
                     
                        e.Graphics.DrawRectangle(p, y, x, w2, h2);
                        // Setting Handled stops the grid from painting the cell again over the
                        // custom drawing.
                        e.Handled = true;
                        brush.Dispose();

                    }
                }
                 for (int i = 0; i < DGV_voucher.RowCount; i++)
                 {
                     // Column 0 shows the text of the cell's own value; a null value throws and is
                     // caught below.
                     if (e.RowIndex == i && e.ColumnIndex == 0)
                     {
                         Font ft = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                         SolidBrush br = new SolidBrush(Color.Black);
                         e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                         e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), ft, br, e.CellBounds, sfrTextDraw);

                         e.Handled = true;
                         br.Dispose();

                     }

                 }

                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // The last grid row is the totals row: amt1, amt2, amt3 and amt4 go under
                    // columns 4, 5, 6 and 8, and a fixed label goes under column 1.
                    if (e.RowIndex == DGV_voucher.Rows.Count-1 && e.ColumnIndex == i)
                    {
                        Font ft = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush br = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        if (i == 4)
                            e.Graphics.DrawString(amt1, ft, br, recT, sfrTextDraw);
                        if (i == 5)
                            e.Graphics.DrawString(amt2, ft, br, recT, sfrTextDraw);
                        if (i == 6)
                            e.Graphics.DrawString(amt3, ft, br, recT, sfrTextDraw);
                        if (i == 8)
                            e.Graphics.DrawString(amt4, ft, br, recT, sfrTextDraw);

                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", ft, br, recT, sfrTextDraw);
                        
                        e.Graphics.DrawRectangle(p, y, x, w2, h2);
                        e.Handled = true;
                        br.Dispose();
                    }
                }
                // If anything above throws, for example when there is no current cell, the catch
                // skips these disposals. Handled stays as it was, so the default painting still
                // runs when it was not yet set.
                brush.Dispose();
                p.Dispose();
                sfrTextDraw.Dispose();
            }
            catch
            {


            }

        }

        /// <summary>
        /// Double-clicking a header opens a column search for that column. Columns 4–7 are searched
        /// as numbers, and replacing is allowed only on read-only columns.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = DGV_voucher.Columns[e.ColumnIndex].Index;

                frmColumnsSearch frm = new frmColumnsSearch();
                if (col == 4 || col == 5 || col == 6 || col == 7)
                    frm.isNum = true;
                //this is for replacing the column
                if (DGV_voucher.Columns[col].ReadOnly)
                    frm.enable_replace = 1;
                // Any open frmColumnsSearch is closed first, so only one instance is open at a
                // time; the new one is shown modeless and owned by this form.
                Form op = Application.OpenForms["frmColumnsSearch"];
                if (op != null)
                    op.Close();

                frm.lblColName.Text = DGV_voucher.Columns[col].Name;
                frm.dgv = DGV_voucher;
                // selectedRow is set only when there is a current cell.
                if (DGV_voucher.CurrentCell != null) frm.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                frm.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                frm.Show(this);


            }
        }

        /// <summary>
        /// The grid reuses its text editing control, so the PreviewKeyDown handler is removed
        /// before being added to keep it from firing several times.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;

                //clean up older events
                tb.PreviewKeyDown -= dataGridView1_PreviewKeyDown;

                //adding event to the editing control
                tb.PreviewKeyDown += dataGridView1_PreviewKeyDown;



            }
            {
                // This block runs for every editing control, and it reloads the full product list
                // each time an editor is shown. Column 1 of each product row feeds the suggestion
                // list.
                DataTable dt = new DataTable();
                dt = prd.search_get_prd("");

                AutoCompleteStringCollection namesCollection = new AutoCompleteStringCollection();
                foreach (DataRow row in dt.Rows)
                {
                    namesCollection.Add(row[1].ToString());

                }
                // Suggestions are turned on only for the product code column; every other column
                // has autocomplete switched off, because the same control is reused across
                // columns.
                if (DGV_voucher.CurrentCell.ColumnIndex == 1)
                {
                    TextBox TxtSearch = e.Control as TextBox;
                    if (TxtSearch != null)
                    {
                        TxtSearch.AutoCompleteMode = AutoCompleteMode.Suggest;
                        TxtSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        TxtSearch.AutoCompleteCustomSource = namesCollection;

                    }
                }
                else
                {

                    TextBox TxtSearch = e.Control as TextBox;
                    if (TxtSearch != null)
                    {
                        TxtSearch.AutoCompleteMode = AutoCompleteMode.None;
                    }
                }

            }


        }
    }
}
