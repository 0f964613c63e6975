/*
 * Drives the purchase voucher's side-entry grid (dataGridView1), which is bound to the DataTable
 * dt2. It handles keyboard shortcuts and Enter navigation, inserting, deleting, copying and moving
 * rows, writing a balancing amount, adding tax rows or stripping tax from amounts, and checking
 * and saving each row. New rows are always added to dt2, the grid is rebound to it, and row_num
 * renumbers the rows. Column 1 holds debit, 2 credit, 3 the account ID and 4 its name, and 6 to 9
 * hold tax data. Loops skip the grid's final row.
 */
using ALTENIX.PL.Account;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        /// <summary>
        /// Does nothing unless edit is non-zero. Shortcut keys are routed to the matching buttons
        /// with PerformClick, so each key runs the same handler as its button. Enter resolves an
        /// account typed in column 3 and then moves the cursor to the next visible cell.
        /// </summary>
        private void dataGridView1_PreviewKeyDown_1(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;

            // row and col fall back to 0 when there is no current cell. rrow keeps the row that
            // was current at the key press, even after later steps move the cursor.
            int row = 0, rrow = 0, col = 0;
            try
            {
                row = dataGridView1.CurrentCell.RowIndex;
                rrow = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { row = 0; rrow = 0; col = 0; }
            if (e.KeyCode == Keys.F12)
            {
                // F12 replays the double-click handler for the current cell. Unlike the reads
                // above, this line reads CurrentCell outside the try block.
                dataGridView1_CellDoubleClick_1(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
            }

            if (e.KeyCode == Keys.F4) this.btnDelRow1.PerformClick();
            if (e.KeyCode == Keys.F5) this.btnDuplicate1.PerformClick();
            if (e.KeyCode == Keys.F2) this.btnCellCopy.PerformClick();
            if (e.KeyCode == Keys.Insert) this.btnInertRow1.PerformClick();
            if (e.KeyCode == Keys.F3) this.btnCloseBalanceTable.PerformClick();
            // KeyData is compared to the exact combination, so Ctrl+R matches but Ctrl+Shift+R
            // does not.
            if (e.KeyData == (Keys.R | Keys.Control)) this.btnReturnAmount.PerformClick();
            if (e.KeyData == (Keys.T | Keys.Control)) this.btnInsertTax.PerformClick();

            // Commits any pending edit so that the FormattedValue reads below see the text just
            // typed.
            if (e.KeyCode == Keys.Return) dataGridView1.EndEdit();

            // Enter on a non-empty column 1 jumps to column 2 of the same row. The general Enter
            // block further down then reads this new position as its starting cell.
            if ((e.KeyCode == Keys.Return && col == 1 && edit == 1) && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                dataGridView1.CurrentCell = dataGridView1[2, rrow];
            }

            // Enter on a non-empty account cell looks the typed text up with rec.Search_acc_name.
            // Exactly one match fills the row directly; any other match count opens the search
            // dialog.
            if ((e.KeyCode == Keys.Return && col == 3 && edit == 1) && dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                if (rec.Search_acc_name(this.dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1
                    && this.dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    // Column 4 is filled before column 3, because each lookup searches with the
                    // text in cell 3. Writing the ID into cell 3 first would make the name lookup
                    // search by ID. The result's column 1 holds the name and column 0 holds the
                    // ID.
                    this.dataGridView1.CurrentRow.Cells[4].Value = rec.Search_acc_name(this.dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1].ToString();
                    this.dataGridView1.CurrentRow.Cells[3].Value = rec.Search_acc_name(this.dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();

                    // Column 9 takes the first value returned by gen.get_Acc_Tax_no for the chosen
                    // account. It is left unchanged when that query returns no rows.
                    if (gen.get_Acc_Tax_no(dataGridView1.Rows[rrow].Cells[3].Value.ToString()).Rows.Count > 0)
                        dataGridView1.Rows[rrow].Cells[9].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[rrow].Cells[3].Value.ToString()).Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                }
                else
                {
                    // Opens the shared account-search dialog in mode 1, with its search box filled
                    // with the typed text. Only a select value of 1 copies the chosen row's ID and
                    // name back into rrow.
                    if (this.dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        frmAccNameSearch.get_AccNameSearch.mode = 1;
                        frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                        frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dataGridView1.Rows[rrow].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[rrow].Cells[4].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (gen.get_Acc_Tax_no(dataGridView1.Rows[rrow].Cells[3].Value.ToString()).Rows.Count > 0)
                                dataGridView1.Rows[rrow].Cells[9].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[rrow].Cells[3].Value.ToString()).Rows[0][0].ToString();
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }


            }



            // A plain Enter (no modifiers) on any row but the last moves to the next visible
            // column. From the last column it wraps to column 1 of the next row. The current cell
            // is read afresh here, so a move made above is the starting point.
            if ((e.KeyData == Keys.Return && edit == 1) && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {

                dataGridView1.EndEdit();
                int ccount = this.dataGridView1.ColumnCount;
                int dcol = dataGridView1.CurrentCell.ColumnIndex;
                int drow = dataGridView1.CurrentCell.RowIndex;
                int rrr = dataGridView1.CurrentCell.RowIndex;
                if (dcol < ccount - 1)
                {
                    // Skips hidden columns by advancing dcol while the column after it is hidden.
                    // Example: current column 4, column 5 hidden and column 6 visible gives dcol 5
                    // after the loop and 6 after the increment.
                    for (int i = dcol; i < dataGridView1.ColumnCount - 1; i++)
                        if (dataGridView1.Columns[dcol + 1].Visible == false) dcol++;


                    dcol = dcol + 1;
                }
                else
                {
                    dcol = 1;
                    drow = drow + 1;
                }

                // When the target is the grid's final row, a row is appended to dt2 and the grid
                // is rebound, so a further row is always ahead of the cursor.
                if (drow == dataGridView1.RowCount - 1)
                {
                    dt2.Rows.Add();
                    dataGridView1.DataSource = dt2;
                    row_num(dataGridView1);
                }
                // If the target cell cannot be made current, the cursor goes to column 1 of the
                // row below drow. A row is appended first when the starting row was the
                // second-to-last.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[dcol, drow];
                }
                catch
                {
                    if (rrr == dataGridView1.RowCount - 2)
                    {
                        dt2.Rows.Add();
                        dataGridView1.DataSource = dt2;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, drow + 1];
                }
            }
            // Both operands test the same key. Any Return, with or without modifiers, ends with a
            // final commit.
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Return))
            {
                dataGridView1.EndEdit();
            }



        }

        // Balance Row
        private void btnCloseBalanceTable_Click(object sender, EventArgs e)
        {
            // Clears the current row's debit and credit to "0" and runs call_balance. In edit
            // mode, it then writes the opposite of txtBalance into the row. Example: a balance of
            // -150 gives debit "150" and an empty credit; a balance of 150 gives credit "150". Any
            // exception, such as non-numeric balance text, is swallowed.
            int crow = 0;
            try
            {
                crow = dataGridView1.CurrentCell.RowIndex;
                dataGridView1.Rows[crow].Cells[1].Value = "0";
                dataGridView1.Rows[crow].Cells[2].Value = "0";
                call_balance();

                // call_balance runs again after each write, so txtBalance matches the row's final
                // amounts.
                if (edit == 1)
                {
                    call_balance();

                    if (Convert.ToDecimal(this.txtBalance.Text) < 0)
                    {
                        dataGridView1.Rows[crow].Cells[2].Value = "";
                        dataGridView1.Rows[crow].Cells[1].Value = (Convert.ToDecimal(txtBalance.Text) * -1).ToString();
                    }

                    if (Convert.ToDecimal(this.txtBalance.Text) > 0)
                    {
                        dataGridView1.Rows[crow].Cells[1].Value = "";
                        dataGridView1.Rows[crow].Cells[2].Value = txtBalance.Text;
                    }
                    call_balance();
                }
            }
            catch { }

        }

        /// <summary>
        /// Refuses to act when the grid has only one row, and asks for confirmation through the
        /// shared two-button dialog. A select value of 0 cancels.
        /// </summary>
        private void btnDelRow1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1) return;

            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) return;

            try
            {
                // Removes every selected row except the grid's final row, then renumbers the
                // remaining rows.
                foreach (DataGridViewRow rowToDelete in dataGridView1.SelectedRows)
                {
                    if (rowToDelete.Index == dataGridView1.Rows.Count - 1) continue; else
                        dataGridView1.Rows.Remove(rowToDelete);
                }

                row_num(dataGridView1);
            }
            catch { }
        }

        /// <summary>
        /// Copies the nearest non-empty value above the current cell, in the same column, into the
        /// current cell. Columns 3 and 4 are copied together so an account ID and its name stay
        /// paired. Errors, such as walking above row 0, are swallowed.
        /// </summary>
        private void btnDuplicate1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.edit == 1)
                {
                    int row1 = dataGridView1.CurrentCell.RowIndex;
                    int col1 = dataGridView1.CurrentCell.ColumnIndex;
                    // Moves row1 up while the cell above it is empty; once a filled cell is found,
                    // row1 stops changing. Example: current row 5, with rows 4 and 3 empty and row
                    // 2 filled, ends with row1 = 3, so the copy comes from row 2.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[(row1 - 1)].Cells[col1].Value.ToString() == string.Empty) { row1--; }
                    }
                    dataGridView1.CurrentRow.Cells[col1].Value = dataGridView1.Rows[(row1 - 1)].Cells[col1].Value;
                    if (col1 == 3)
                    {
                        dataGridView1.CurrentRow.Cells[col1].Value = dataGridView1.Rows[(row1 - 1)].Cells[col1].Value;
                        dataGridView1.CurrentRow.Cells[col1 + 1].Value = dataGridView1.Rows[(row1 - 1)].Cells[col1 + 1].Value;
                    }
                    if (col1 == 4)
                    {
                        dataGridView1.CurrentRow.Cells[col1].Value = dataGridView1.Rows[(row1 - 1)].Cells[col1].Value;
                        dataGridView1.CurrentRow.Cells[col1 - 1].Value = dataGridView1.Rows[(row1 - 1)].Cells[col1 - 1].Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, including
        /// the final row. This happens only in edit mode. The row and column are read before the
        /// try block.
        /// </summary>
        private void btnDuplicateAll1_Click(object sender, EventArgs e)
        {
            int row1 = dataGridView1.CurrentCell.RowIndex;
            int col1 = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (this.edit == 1)
                {
                    for (int i = row1 + 1; i < dataGridView1.RowCount; i++)
                        dataGridView1.Rows[i].Cells[col1].Value = dataGridView1.Rows[row1].Cells[col1].Value;

                }
            }
            catch { }
        }

        /// <summary>
        /// Inserts a blank row at the cursor, in edit mode only. It appends a row to dt2, then
        /// shifts every row from the current one down by one, working from the bottom up. Example:
        /// with rows 0 to 4 and the cursor on 2, row 5 takes row 4, 4 takes 3 and 3 takes 2. Row 2
        /// is then blanked. Shifted cells receive their display text, since FormattedValue strings
        /// are copied.
        /// </summary>
        private void btnInertRow1_Click(object sender, EventArgs e)
        {
            if (this.edit == 1)
            {
                dt2.Rows.Add();
                dataGridView1.DataSource = dt2;
                int row1 = dataGridView1.CurrentCell.RowIndex;
                for (int i = (dataGridView1.RowCount - 1); i > row1; i--)
                {
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[(i - 1)].Cells[j].FormattedValue.ToString();
                    }
                }
                // Column 0 is not blanked, because row_num rewrites it.
                for (int j = 1; j < dataGridView1.Columns.Count; j++)
                {
                    dataGridView1.Rows[row1].Cells[j].Value = "";
                }
                row_num(dataGridView1);
            }
        }

        /// <summary>
        /// Swaps every cell, including column 0, of the first selected row with the row above it,
        /// then moves the selection up with the data. The first row is left in place.
        /// SelectedRows[0] throws when nothing is selected; both callers catch that.
        /// </summary>
        private void row_up1()
        {
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                for (int cell_s = 0; cell_s < dataGridView1.Columns.Count; cell_s++)
                {
                    var temp = dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index - 1].Value = temp;
                }
                var selectedRowIndex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[selectedRowIndex - 1].Selected = true;
            }
        }

        /// <summary>
        /// Stops at the second-to-last row, so data is never swapped into the grid's final row.
        /// </summary>
        private void row_down1()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                for (int cell_s = 0; cell_s < dataGridView1.Columns.Count; cell_s++)
                {
                    var temp = dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[cell_s, dataGridView1.SelectedRows[0].Index + 1].Value = temp;
                }

                var selectedRowIndex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[selectedRowIndex + 1].Selected = true;
            }
        }

        /// <summary>
        /// The swap runs only in edit mode, but renumbering always runs. row_num rewrites the
        /// column 0 values that the swap moved.
        /// </summary>
        private void btnMoveUp1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.edit == 1)
                    row_up1();
                row_num(dataGridView1);
            }
            catch { }
        }

        private void btnMoveDown1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.edit == 1)
                    row_down1();
                row_num(dataGridView1);
            }
            catch { }

        }

        //-------------- Tax Methodse For grid Purch Voucher-----------------------------------------
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            // Builds a tax line from the selected amounts in the current debit or credit column.
            // The current row must hold an amount and must not be the final row, and both the tax
            // rate and the tax account must be set. The tax amount is the sum times the rate over
            // 100. Example: selected debits of 1000 and 500 at a rate of 15 give a sum of 1500 and
            // a tax of 225.
            if (dataGridView1.CurrentRow.Cells[1].Value.ToString() == string.Empty &&
                dataGridView1.CurrentRow.Cells[2].Value.ToString() == string.Empty) return;

            // add_row stays true only while the row after the current one is empty. When it turns
            // false, a blank row is inserted there instead.
            bool add_row = true;
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
            // address tax in row grid
            if (this.txtTax.Text == string.Empty || this.txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات المصاريف الاضافية للفاتورة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // address tax in balance table
            if (this.edit == 1)
            {
                dataGridView1.EndEdit();
                // row1 is the target row, directly below the cursor.
                int row1 = dataGridView1.CurrentCell.RowIndex + 1;
                int col1 = dataGridView1.CurrentCell.ColumnIndex;
                decimal _sum = 0;

                // Only selected, non-empty cells in the current column are summed. The final row
                // is skipped.
                if (col1 == 1) // debit
                {
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[col1].FormattedValue.ToString() != string.Empty)
                        {
                            if (dataGridView1.Rows[i].Cells[col1].Selected)
                                _sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[col1].FormattedValue.ToString());
                        }
                    }
                }
                if (col1 == 2) //crdit
                {
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[col1].FormattedValue.ToString() != string.Empty)
                        {
                            if (dataGridView1.Rows[i].Cells[col1].Selected)
                                _sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[col1].FormattedValue.ToString());
                        }
                    }
                }

                // A cursor outside columns 1 and 2, or a selection without amounts, leaves the sum
                // at 0 and does nothing.
                if (_sum == 0) return;

                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Rows[row1].Cells[i].FormattedValue.ToString() != string.Empty)
                        add_row = false;
                }

                // The target row is occupied, so a blank row is made at row1 by the same bottom-up
                // shift that btnInertRow1_Click uses.
                if (add_row == false)
                {
                    //insert blank row
                    dt2.Rows.Add();
                    dataGridView1.DataSource = dt2;

                    for (int i = dataGridView1.RowCount - 1; i > row1; i--)
                    {
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[(i - 1)].Cells[j].FormattedValue.ToString();
                        }
                    }
                    for (int j = 1; j < dataGridView1.Columns.Count; j++)
                    {
                        dataGridView1.Rows[row1].Cells[j].Value = "";
                    }
                    // The new tax line takes its account from txtTaxID and txtTaxName. Column 7
                    // comes from ItemType[0], column 8 from column 1 of the first get_item_Origin
                    // row, and column 6 from the first get_tax_type value.
                    dataGridView1.CurrentCell = dataGridView1[1, row1];
                    dataGridView1.Rows[row1].Cells[3].Value = txtTaxID.Text;
                    dataGridView1.Rows[row1].Cells[4].Value = txtTaxName.Text;
                    this.dataGridView1.Rows[row1].Cells[7].Value = this.ItemType[0].ToString();
                    this.dataGridView1.Rows[row1].Cells[8].Value = this.tax.get_item_Origin().Rows[0][1].ToString();
                    this.dataGridView1.Rows[row1].Cells[6].Value = this.taxList.get_tax_type().Rows[0][0].ToString();
                    if (col1 == 1)
                    {
                        // The text from Point_DT.Rows[0][18] is placed after "#,0.", so it sets
                        // the decimal part of the format. Column 9 is copied from the row the tax
                        // was built on.
                        this.dataGridView1.Rows[row1].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", (_sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                        dataGridView1.Rows[row1].Cells[9].Value = dataGridView1.Rows[row1 - 1].Cells[9].FormattedValue.ToString();
                    }
                    if (col1 == 2)
                    {
                        this.dataGridView1.Rows[row1].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", (_sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                        dataGridView1.Rows[row1].Cells[9].Value = dataGridView1.Rows[row1 - 1].Cells[9].FormattedValue.ToString();
                    }
                    row_num(dataGridView1);
                    dataGridView1.Focus();
                }
                else
                {
                    // The target row is empty and is not the grid's final row, so it is filled in
                    // place.
                    if (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 2)
                    {
                        dataGridView1.CurrentCell = dataGridView1[1, row1];
                        dataGridView1.Rows[row1].Cells[3].Value = txtTaxID.Text;
                        dataGridView1.Rows[row1].Cells[4].Value = txtTaxName.Text;
                        this.dataGridView1.Rows[row1].Cells[7].Value = this.ItemType[0].ToString();
                        this.dataGridView1.Rows[row1].Cells[8].Value = this.tax.get_item_Origin().Rows[0][1].ToString();
                        this.dataGridView1.Rows[row1].Cells[6].Value = this.taxList.get_tax_type().Rows[0][0].ToString();
                        if (col1 == 1)
                        {
                            this.dataGridView1.Rows[row1].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", (_sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                            dataGridView1.Rows[row1].Cells[9].Value = dataGridView1.Rows[row1 - 1].Cells[9].FormattedValue.ToString();
                        }
                        if (col1 == 2)
                        {
                            this.dataGridView1.Rows[row1].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", (_sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                            dataGridView1.Rows[row1].Cells[9].Value = dataGridView1.Rows[row1 - 1].Cells[9].FormattedValue.ToString();
                        }
                        row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                    else
                    {
                        // The cursor is on the second-to-last row, so the target is the final row.
                        // Appending to dt2 turns the old final row into the new second-to-last
                        // row. That is why Rows.Count - 2 and row1 point at the same row here.
                        if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 2)
                        {
                            dt2.Rows.Add();
                            dataGridView1.DataSource = dt2;
                            dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                            row_num(dataGridView1);
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[3].Value = txtTaxID.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value = txtTaxName.Text;
                            this.dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[7].Value = this.ItemType[0].ToString();
                            this.dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[8].Value = this.tax.get_item_Origin().Rows[0][1].ToString();
                            this.dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[6].Value = this.taxList.get_tax_type().Rows[0][0].ToString();
                            if (col1 == 1)
                            {
                                this.dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", (_sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                                dataGridView1.Rows[row1].Cells[9].Value = dataGridView1.Rows[row1 - 1].Cells[9].FormattedValue.ToString();
                            }
                            if (col1 == 2)
                            {
                                this.dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", (_sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                                dataGridView1.Rows[row1].Cells[9].Value = dataGridView1.Rows[row1 - 1].Cells[9].FormattedValue.ToString();
                            }
                        }
                        row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                }
            }
        }
        //---------------- Return Amount ---------------
        private void btnReturnAmount_Click(object sender, EventArgs e)
        {
            // Turns the current debit or credit amount into its pre-tax value by dividing it by 1
            // plus the rate over 100. Example: 1150 at a rate of 15 becomes 1150 / 1.15 = 1000.
            // The final row is ignored, and the tax rate and tax account must both be set.
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
            // address tax in row grid
            if (this.txtTax.Text == string.Empty || this.txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات المصاريف الاضافية للفاتورة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            int col1 = dataGridView1.CurrentCell.ColumnIndex;
            if (col1 == 1)
            {
                if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}",
                        (Convert.ToDouble(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()) / (1 + ((Convert.ToDouble(this.txtTax.Text) / 100))))));
                }
                dataGridView1.Focus();

            }
            if (col1 == 2)
            {
                if (dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}",
                        (Convert.ToDouble(dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()) / (1 + ((Convert.ToDouble(this.txtTax.Text) / 100))))));
                }
                dataGridView1.Focus();
            }

            // When chkAddTax is checked, the tax line is then rebuilt from the reduced amount.
            // Example: 1000 at a rate of 15 yields a tax row of 150.
            if (this.chkAddTax.Checked) this.btnInsertTax.PerformClick();
        }

        /// <summary>
        /// Opens the account search in mode 1 to choose the tax account. Any existing tax account
        /// ID is first stored in Settings.Default.AccID. A confirmed choice fills the tax ID and
        /// name and then runs set_optons.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (this.txtTaxID.Text != string.Empty) ALTENIX.Properties.Settings.Default.AccID = this.txtTaxID.Text;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                this.txtTaxID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtTaxName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_optons();
            }
        }

        /// <summary>
        /// Clears the tax ID and name when rec.Search_acc_name finds no account for the ID. An
        /// empty ID also clears the tax rate. set_optons runs in every case.
        /// </summary>
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtTaxID.Text).Rows.Count == 0)
            {
                this.txtTaxID.Clear();
                this.txtTaxName.Clear();
            }
            if (this.txtTaxID.Text == string.Empty)
            {
                this.txtTaxName.Clear();
                this.txtTax.Clear();
            }
            set_optons();
        }

        /// <summary>
        /// Writes each grid row that has an account in column 3 through acc.add_PurchaseSideEntry.
        /// Each row is linked to one operation ID, together with the document, date, entry, book
        /// and ID fields of the form.
        /// </summary>
        private void saveSideEntry()
        {
            string ItemTypeR = "";
            string ItemOrgn_ID = "";
            string op_id = "";

            // The operation ID comes from the operation already recorded for txtDoc. When there is
            // none, the last operation from set1.get_last_op is used.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0) op_id = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else op_id = set1.get_last_op().Rows[0][0].ToString();



            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                ItemOrgn_ID = "";
                // Each of two fixed item-type labels maps to "1" or "2". Any other text in column
                // 7 is passed on unchanged.
                ItemTypeR = dataGridView1.Rows[i].Cells[7].FormattedValue.ToString();
                if (ItemTypeR == "سلعة") ItemTypeR = "1";
                if (ItemTypeR == "خدمة") ItemTypeR = "2";
                // The origin text in column 8 is turned into an ID through
                // tax.get_item_orgin_inEnt. When the lookup returns no rows, the ID stays empty.
                if (tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString()).Rows.Count > 0)
                    ItemOrgn_ID = tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[8].FormattedValue.ToString()).Rows[0][0].ToString();

                if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    acc.add_PurchaseSideEntry(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(),
                        txtDoc.Text, dtpDate.Value, txtLastIntID.Text, txtEntNo.Text, "", op_id,
                        dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(), ItemTypeR, ItemOrgn_ID, 
                        dataGridView1.Rows[i].Cells[9].FormattedValue.ToString(), txtBookNo.Text, 
                        dataGridView1.Rows[i].Cells[10].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[11].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[12].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[13].FormattedValue.ToString());
                }
            }

        }

        /// <summary>
        /// Checks every row except the final one and shows a message for each problem found. There
        /// are three checks: an account without any amount, an account that is not found or whose
        /// type text (result column 2) differs from the required label, and an amount without an
        /// account. Each problem sets error to 1, and this method never clears it. Several dialogs
        /// can appear in one pass.
        /// </summary>
        private void chkErrorInSideEntry()
        {
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                // The amount and account checks use Value.ToString(). The account lookup below
                // uses the formatted text of column 3.
                if (dataGridView1.Rows[i].Cells[1].Value.ToString() == string.Empty &&
                    dataGridView1.Rows[i].Cells[2].Value.ToString() == string.Empty && dataGridView1.Rows[i].Cells[3].Value.ToString() != string.Empty)
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    if (rec.searach_acc_by_ID(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), "").Rows.Count == 0 ||
                        rec.searach_acc_by_ID(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), "").Rows[0][2].ToString() != "حساب تفصيلي")
                    {
                        error = 1;
                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() + " ليست من نوع حساب عام تفصيلي ";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                }
                if ((dataGridView1.Rows[i].Cells[1].Value.ToString() != string.Empty ||
                    dataGridView1.Rows[i].Cells[2].Value.ToString() != string.Empty) && dataGridView1.Rows[i].Cells[3].Value.ToString() == string.Empty)
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs chk_numiric on the tax rate box when it loses focus.
        /// </summary>
        private void txtTax_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTax);
        }
        //------------------------------------------------------------------------
        private void dataGridView1_CellMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                int col1 = 0;
                try { col1 = this.DGV_voucher.CurrentCell.ColumnIndex; }
                catch { }
                if (e.Button == MouseButtons.Right && this.edit == 1
                    && col1 == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    this.contextMenuStrip1.Show(MousePosition);
                }
                // An empty DGV_voucher stops here, before the second menu check.
                if (DGV_voucher.Rows.Count == 0) return;

                if (e.Button == MouseButtons.Right && col1 != 0) this.contextMenuStrip2.Show(MousePosition);
            }

            if (tabControl1.SelectedIndex == 4)
            {
                int col1 = 0;
                try { col1 = this.dataGridView1.CurrentCell.ColumnIndex; }
                catch { }
                if (e.Button == MouseButtons.Right && this.edit == 1
                    && col1 == 0 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    this.contextMenuStrip1.Show(MousePosition);
                }
                if (dataGridView1.Rows.Count == 0) return;

                if (e.Button == MouseButtons.Right && col1 != 0) this.contextMenuStrip2.Show(MousePosition);
            }
        }

        /// <summary>
        /// Export is blocked while editing. Otherwise the grid and the form's title are passed to
        /// the export dialog.
        /// </summary>
        private void btnExportToExel1_Click(object sender, EventArgs e)
        {
            if (this.edit == 1) return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel _frm = new frmExportToExel();
            _frm.dgv = dataGridView1;
            _frm.titl = this.Text;
            _frm.ShowDialog();
        }
    }
}
