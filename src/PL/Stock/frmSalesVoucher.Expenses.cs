/*
 * Handles the sales voucher's second grid, dataGridView1, which holds extra lines such as
 * expenses, taxes and accounts, plus a few header fields: the currency, its equivalent rate and a
 * discount. Nearly every change is allowed only while the form's edit flag is 1. The grid's last
 * row is kept blank as the entry row, so the handlers skip it and add rows to dt2, the table the
 * grid is bound to. After editing, the handlers renumber rows with row_num and refresh the totals
 * with call_balance. Point_DT.Rows[0][18] supplies the decimal part of the amount format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.Properties;
using ALTENIX.BL;
using Microsoft.VisualBasic;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Linq;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Opens the currency list as a modal dialog. Only when the user confirms (select == 1)
        /// does it copy column 0 of the chosen row into the button caption and column 2 into the
        /// equivalent-rate box. It then recomputes the balance, so the totals follow the new rate.
        /// If the user cancels, the current currency stays as it was.
        /// </summary>
        private void btnCrn_Click(object sender, EventArgs e)
        {
            frmCurrencyList crn = new frmCurrencyList();
            crn.ShowDialog();
            if (crn.select == 1)
            {
                btnCrn.Text = crn.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                txtCrnEq.Text = crn.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                call_balance();    
            }
        }

        private void txtCrnEq_Leave(object sender, EventArgs e)
        {
            // chk_numiric checks or cleans the typed rate once focus leaves the box, before the
            // balance uses it.
            chk_numiric(txtCrnEq);  
        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void lblRDescount_Leave(object sender, EventArgs e)
        {
            chk_numiric(lblRDescount);
            if (lblRDescount.Text == string.Empty) lblRDescount.Text = "0";
            // The discount is cached in RDescValue, where call_balance can use it, and the totals
            // are then refreshed.
            RDescValue = Convert.ToDouble(lblRDescount.Text);   
            call_balance(); 
        }

        /// <summary>
        /// Replaces the main voucher grid with lines taken from another document chosen in a
        /// picker, which is told that the target is a sales document. Nothing changes unless the
        /// picker returns select == 1.
        /// </summary>
        private void btnImportFrmOther_Click(object sender, EventArgs e)
        {
            frmImportFromOtherDoc frm = new frmImportFromOtherDoc();
            frm.DocName = "Sales";
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // A data-bound DataGridView throws when its Rows are cleared. The empty catch lets
                // the reset continue, and the binding is dropped on the next line anyway.
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch { }
                DGV_voucher.DataSource = null;
                dt1 = frm.dt;
                // Adds a trailing empty row to the imported table, so the grid keeps the blank
                // entry row that the rest of the form expects at the end.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // The order matters: totals are computed on the new data, then the columns are
                // sized, and write() runs last.
                call_balance();
                auto_size_col(DGV_voucher, 0);
                resize_dgv(DGV_voucher);
                write();
            }
        }

           /// <summary>
           /// Puts whatever amount balances the voucher into the current row. It zeroes both amount
           /// cells, recalculates so txtBalance leaves out this row's old amount, then writes the
           /// absolute balance into one amount column. A negative balance goes to column 1 and a
           /// positive one to column 2. Example: a balance of -150 leaves cell 1 = "150" and cell 2
           /// = "". A zero balance leaves "0" in both cells. Errors, such as no current cell or a
           /// non-numeric balance, are swallowed.
           /// </summary>
           private void btnCloseBalanceTable_Click(object sender, EventArgs e)
       {
           int c = 0;
           try
           {
               c = dataGridView1.CurrentCell.RowIndex;
               if (edit == 1) dataGridView1.Rows[c].Cells[1].Value = "0";
               if (edit == 1) dataGridView1.Rows[c].Cells[2].Value = "0";
               call_balance();
               if (edit == 1)
               {
                   call_balance();
                   if (Convert.ToDecimal(txtBalance.Text) < 0)
                   {
                       // The opposite column is blanked so that the row carries an amount on one
                       // side only.
                       dataGridView1.Rows[c].Cells[2].Value = "";
                       dataGridView1.Rows[c].Cells[1].Value = (Convert.ToDecimal(txtBalance.Text) * -1).ToString();
                   }
                   if (Convert.ToDecimal(txtBalance.Text) > 0)
                   {
                       dataGridView1.Rows[c].Cells[1].Value = "";
                       dataGridView1.Rows[c].Cells[2].Value = txtBalance.Text;
                   }
                   // Recalculates once more so that txtBalance shows the result with the new
                   // amount included.
                   call_balance();
               }
           }
           catch { }
       }

        /// <summary>
        /// Removes the selected rows after a yes/no confirmation. Nothing happens when only the
        /// blank entry row exists, or when the dialog returns select == 0.
        /// </summary>
        private void btnDelRow1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) { }
            else
            {
                try
                {
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        // The last row is the blank entry row, so it is never deleted, even when
                        // it is selected.
                        if (row.Index == dataGridView1.Rows.Count - 1) { }
                        else dataGridView1.Rows.Remove(row);
                    }
                    // Renumbers column 0 so that the row numbers stay in sequence after the
                    // removals.
                    row_num(dataGridView1);
                }
                catch { }
            }
        }

        /// <summary>
        /// Fills the current cell from the nearest non-empty cell above it in the same column. The
        /// loop steps i up once for each empty cell it meets. Example: the current row is 5, rows 4
        /// and 3 are empty and row 2 is filled; i becomes 4, then 3, then stops, so row 2's value
        /// is copied. Exceptions, for example on the first row, are swallowed.
        /// </summary>
        private void btnDuplicate1_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int i = dataGridView1.CurrentCell.RowIndex;
                    int j = dataGridView1.CurrentCell.ColumnIndex;
                    for (int z = 0; z < dataGridView1.Rows.Count; z++)
                    {
                        if (dataGridView1.Rows[i - 1].Cells[j].Value.ToString() == string.Empty) i--;
                    }
                    dataGridView1.CurrentRow.Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].Value;
                    // Columns 3 and 4 hold an account code and its name. Copying either one also
                    // copies the other, so the pair stays together.
                    if (j == 3)
                    {
                        dataGridView1.CurrentRow.Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].Value;
                        dataGridView1.CurrentRow.Cells[j + 1].Value = dataGridView1.Rows[i - 1].Cells[j + 1].Value;
                    }
                    if (j == 4)
                    {
                        dataGridView1.CurrentRow.Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].Value;
                        dataGridView1.CurrentRow.Cells[j - 1].Value = dataGridView1.Rows[i - 1].Cells[j - 1].Value;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, down to and
        /// including the last row. The current cell is read outside the try, so it must exist.
        /// </summary>
        private void btnDuplicateAll1_Click(object sender, EventArgs e)
        {
            int i = dataGridView1.CurrentCell.RowIndex;
            int j = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int z = i + 1; z < dataGridView1.RowCount; z++)
                        dataGridView1.Rows[z].Cells[j].Value = dataGridView1.Rows[i].Cells[j].Value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens an empty row at the current position. It adds a row to dt2 and rebinds, then
        /// copies each row's displayed text one row down. The copy runs bottom-up, so no row is
        /// overwritten before it has been moved. Copied numbers become their formatted strings.
        /// </summary>
        private void btnInertRow1_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt2.Rows.Add();
                dataGridView1.DataSource = dt2;
                int i = dataGridView1.CurrentCell.RowIndex;
                for (int j = dataGridView1.RowCount - 1; j > i; j--)
                {
                    for (int z = 0; z < dataGridView1.Columns.Count; z++)
                    {
                        dataGridView1.Rows[j].Cells[z].Value = dataGridView1.Rows[j - 1].Cells[z].FormattedValue.ToString();
                    }
                }
                // Column 0 is left alone because row_num rewrites the row numbers right after.
                for (int k = 1; k < dataGridView1.Columns.Count; k++)
                {
                    dataGridView1.Rows[i].Cells[k].Value = "";
                }
                row_num(dataGridView1);
            }
        }

        private void btnMoveUp1_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows only move in edit mode. Any error, such as no selected row, is swallowed by
                // the catch.
                if (edit == 1) row_up1();
                row_num(dataGridView1);
            }
            catch { }
        }

        private void btnMoveDown1_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down1();
                row_num(dataGridView1);
            }
            catch { }
        }
        /// <summary>
        /// Swaps every column of the first selected row with the row above it, including column 0,
        /// which the caller renumbers afterwards. It then selects the row in its new place, so
        /// repeated clicks keep moving the same row upward. The top row does not move.
        /// </summary>
        private void row_up1()
        {
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                int i = 0;
                object temp;
                for (; i < dataGridView1.Columns.Count; i++)
                {
                    temp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = temp;
                }
                int j = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[j - 1].Selected = true;
            }
        }
        /// <summary>
        /// Swaps the first selected row with the row below it, column by column, then moves the
        /// selection down with it.
        /// </summary>
        private void row_down1()
        {
            // Rows.Count - 2 is the last data row. Stopping there keeps data rows from moving
            // below the blank entry row.
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                int i = 0;
                object temp;
                for (; i < dataGridView1.Columns.Count; i++)
                {
                    temp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = temp;
                }
                int j = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[j + 1].Selected = true;
            }
        }
        /// <summary>
        /// Writes a VAT line directly under the current row. The tax is the sum of the selected
        /// cells in the current amount column (1 or 2) times txtTax percent. Example: 200 and 300
        /// are selected in column 1 and txtTax is 15, so s_val = 500 and the tax is 500 × 15 / 100
        /// = 75, placed in column 1. The rate and the tax account ID must both be filled in;
        /// otherwise a message is shown instead.
        /// </summary>
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            // A current row with both amount columns empty has nothing to tax, so the method
            // returns.
            if (dataGridView1.CurrentRow.Cells[1].Value.ToString() == string.Empty && dataGridView1.CurrentRow.Cells[2].Value.ToString() == string.Empty) return;
            // is_not_tax stays true only when the target row r is empty in every column from 1
            // onward. It then picks which placement branch runs.
            Boolean is_not_tax = true; 
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات المصاريف الاضافية للفاتورة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (edit == 1)
                {
                    // Commits any pending cell edit, so that the value just typed is included in
                    // the sum.
                    dataGridView1.EndEdit();
                    int r = dataGridView1.CurrentCell.RowIndex + 1;
                    int c = dataGridView1.CurrentCell.ColumnIndex;
                    decimal s_val = 0; 
                    if (c == 1)
                    {
                        // The last row, the blank entry row, is left out. Only cells that are both
                        // selected and non-empty count.
                        for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[c].FormattedValue.ToString() != string.Empty)
                            {
                                if (dataGridView1.Rows[i].Cells[c].Selected)
                                    s_val += Convert.ToDecimal(dataGridView1.Rows[i].Cells[c].FormattedValue.ToString());
                            }
                        }
                    }
                    if (c == 2)
                    {
                        for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[c].FormattedValue.ToString() != string.Empty)
                            {
                                if (dataGridView1.Rows[i].Cells[c].Selected)
                                    s_val += Convert.ToDecimal(dataGridView1.Rows[i].Cells[c].FormattedValue.ToString());
                            }
                        }
                    }
                    // A zero sum, or a current column other than 1 or 2, ends the method with no
                    // tax row written.
                    if (s_val == 0) return;
                    for (int i = 1; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Rows[r].Cells[i].FormattedValue.ToString() != string.Empty)
                            is_not_tax = false;
                    }
                    // Row r already holds data, so a blank row is opened at r by shifting rows
                    // down, the same way btnInertRow1_Click does, before the tax line is written.
                    if (is_not_tax == false)
                    {
                        dt2.Rows.Add();
                        dataGridView1.DataSource = dt2;
                        for (int i = dataGridView1.RowCount - 1; i > r; i--)
                        {
                            for (int j = 0; j < dataGridView1.Columns.Count; j++)
                            {
                                dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].FormattedValue.ToString();
                            }
                        }
                        for (int i = 1; i < dataGridView1.Columns.Count; i++)
                        {
                            dataGridView1.Rows[r].Cells[i].Value = "";
                        }
                        dataGridView1.CurrentCell = dataGridView1[1, r];
                        // A tax row gets the tax account ID and name, the first entry of ItemType,
                        // the first origin's column 1 and the first tax type's column 0.
                        dataGridView1.Rows[r].Cells[3].Value = txtTaxID.Text;
                        dataGridView1.Rows[r].Cells[4].Value = txtTaxName.Text;
                        dataGridView1.Rows[r].Cells[7].Value = ItemType[0].ToString();
                        dataGridView1.Rows[r].Cells[8].Value = tax.get_item_Origin().Rows[0][1].ToString();
                        dataGridView1.Rows[r].Cells[6].Value = taxList.get_tax_type().Rows[0][0].ToString();
                        if (c == 1)
                        {
                            // The format string is "#,0." followed by the text in
                            // Point_DT.Rows[0][18], so the number of decimals shown follows that
                            // setting.
                            dataGridView1.Rows[r].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", 
                                (s_val * (Convert.ToDecimal(txtTax.Text) / 100))));
                            // The tax number in column 9 is copied from the row above, which is
                            // the line being taxed.
                            dataGridView1.Rows[r].Cells[9].Value = dataGridView1.Rows[r - 1].Cells[9].FormattedValue.ToString();
                        }
                        if (c == 2)
                        {
                            dataGridView1.Rows[r].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (s_val * (Convert.ToDecimal(txtTax.Text) / 100))));
                            dataGridView1.Rows[r].Cells[9].Value = dataGridView1.Rows[r - 1].Cells[9].FormattedValue.ToString();
                        }
                        row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                    else
                    {
                        // Row r is empty and is not the blank entry row, so it is filled in place
                        // and no row is inserted.
                        if (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 2)
                        {
                            dataGridView1.CurrentCell = dataGridView1[1, r];
                            dataGridView1.Rows[r].Cells[3].Value = txtTaxID.Text;
                            dataGridView1.Rows[r].Cells[4].Value = txtTaxName.Text;
                            dataGridView1.Rows[r].Cells[7].Value = ItemType[0].ToString();
                            dataGridView1.Rows[r].Cells[8].Value = tax.get_item_Origin().Rows[0][1].ToString();
                            dataGridView1.Rows[r].Cells[6].Value = taxList.get_tax_type().Rows[0][0].ToString();

                            if (c == 1)
                            {
                                dataGridView1.Rows[r].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (s_val * (Convert.ToDecimal(txtTax.Text) / 100))));
                                dataGridView1.Rows[r].Cells[9].Value = dataGridView1.Rows[r - 1].Cells[9].FormattedValue.ToString();
                            }
                            if (c == 2)
                            {
                                dataGridView1.Rows[r].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (s_val * (Convert.ToDecimal(txtTax.Text) / 100))));
                                dataGridView1.Rows[r].Cells[9].Value = dataGridView1.Rows[r - 1].Cells[9].FormattedValue.ToString();
                            }
                            row_num(dataGridView1);
                            dataGridView1.Focus();
                        }
                        else
                        {
                            // The current row is the last data row, so r is the blank entry row. A
                            // row is added first, which keeps a new blank row at the end. After
                            // the add, Rows.Count - 2 equals r.
                            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 2)
                            {
                                dt2.Rows.Add();
                                dataGridView1.DataSource = dt2;

                                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                                row_num(dataGridView1);
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[3].Value = txtTaxID.Text;
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value = txtTaxName.Text;
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[7].Value = ItemType[0].ToString();
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[8].Value = tax.get_item_Origin().Rows[0][1].ToString();
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[6].Value = taxList.get_tax_type().Rows[0][0].ToString();

                                if (c == 1)
                                {
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (s_val * (Convert.ToDecimal(txtTax.Text) / 100))));
                                    dataGridView1.Rows[r].Cells[9].Value = dataGridView1.Rows[r - 1].Cells[9].FormattedValue.ToString();
                                }
                                if (c == 2)
                                {
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (s_val * (Convert.ToDecimal(txtTax.Text) / 100))));
                                    dataGridView1.Rows[r].Cells[9].Value = dataGridView1.Rows[r - 1].Cells[9].FormattedValue.ToString();
                                } 
                            }
                            row_num(dataGridView1);
                            dataGridView1.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a gross amount in the current cell, column 1 or 2, into its net by dividing by (1
        /// + rate / 100). Example: with a rate of 15, 115 becomes 100. Unlike the tax insert, it
        /// does not check the edit flag. Nothing happens on the blank entry row, and a missing rate
        /// shows the same VAT message as the tax insert.
        /// </summary>
        private void btnReturnAmount_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات المصاريف الاضافية للفاتورة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                int c = dataGridView1.CurrentCell.ColumnIndex;
                if (c == 1)
                {
                    if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        dataGridView1.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", 
                            (Convert.ToDouble(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()) / (1 + Convert.ToDouble(txtTax.Text) / 100))));
                    }
                    dataGridView1.Focus();
                }
                if (c == 2)
                {
                    if (dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
                    {
                        dataGridView1.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", 
                            (Convert.ToDouble(dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()) / (1 + Convert.ToDouble(txtTax.Text) / 100))));
                    }
                    dataGridView1.Focus();
                }
                // With chkAddTax checked, it then runs the tax insert. That insert sums the
                // selected cells, which now hold the net value, so the example writes a tax line
                // of 15.
                if (chkAddTax.Checked) btnInsertTax.PerformClick(); 
            }
        }
        /// <summary>
        /// Switches the selection mode in edit mode. A click on column 0, the row number, selects
        /// full rows, which is what delete and move work on. A click on any other column allows
        /// cell selection, which the tax insert sums. If no current cell can be read, c stays 0 and
        /// full-row mode is chosen.
        /// </summary>
        private void dataGridView1_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;
            }  catch  { }
            if (c == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        /// <summary>
        /// Double-click in edit mode opens the picker for the clicked column. Column 3 opens the
        /// account search, 6 the tax types, 8 the origins, 9 the tax numbers and 10 the currencies,
        /// while 7 cycles the item type. Each choice is written back into the row. The blank entry
        /// row and header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount == 0) return;
            int i = dataGridView1.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 3 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear(); 
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                        Settings.Default.AccID = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(); 
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            // Any open edit is committed first, so the editing control cannot
                            // write its text back over the chosen code and name.
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[i].Cells[3].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[i].Cells[4].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // If the account has a tax number, the first one found goes into
                            // column 9.
                            if (gen.get_Acc_Tax_no(dataGridView1.Rows[i].Cells[3].Value.ToString()).Rows.Count > 0)
                                dataGridView1.Rows[i].Cells[9].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[i].Cells[3].Value.ToString()).Rows[0][0].ToString();
                            auto_size_col(dataGridView1, 0);
                        }
                        catch { }
                    }
                }
                if (e.ColumnIndex == 7 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    // type is a form field, not a per-row value. Each double-click moves it
                    // through 0, 1, 2 and back to 0, continuing from wherever the last click left
                    // it, even on another row.
                    type++;
                    if (type > 2) type = 0;
                    dataGridView1.CurrentRow.Cells[7].Value = ItemType[type].ToString(); 
                }
                if (e.ColumnIndex == 8 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    frm_ItemOrigin.get_ItemOrigin.isTrans = true;
                    frm_ItemOrigin.get_ItemOrigin.ShowDialog();
                    if (frm_ItemOrigin.get_ItemOrigin.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[8].Value = frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                    // Both results are checked. If both select flags are 1, the Orgin value is
                    // written last and wins.
                    if (frm_ItemOrigin.get_ItemOrigin.select1 == 1)
                    {
                        dataGridView1.CurrentRow.Cells[8].Value = frm_ItemOrigin.get_ItemOrigin.Orgin;
                    }
                }
                if (e.ColumnIndex == 6 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    frmTaxType.get_TaxType.ShowDialog();
                    if (frmTaxType.get_TaxType.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[6].Value = frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    }
                }
                if (e.ColumnIndex == 9 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    frmTaxNoList.get_TaxNoList.ShowDialog();
                    if (frmTaxNoList.get_TaxNoList.select == 1)
                    {
                        dataGridView1.EndEdit();
                        dataGridView1.CurrentRow.Cells[9].Value = frmTaxNoList.get_TaxNoList.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }
                if (e.ColumnIndex == 10 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    crnList.ShowDialog();
                    if (crnList.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[10].Value = crnList.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dataGridView1.CurrentRow.Cells[11].Value = crnList.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        call_balance();
                        // After a currency is chosen, its code goes into column 10 and its rate
                        // into column 11. The balance is recomputed and the cursor moves to column
                        // 12 of the same row.
                        dataGridView1.CurrentCell = dataGridView1[12, i];
                        auto_size_col(dataGridView1, 0);
                    }
                }
            }
        }
        /// <summary>
        /// After an edit commits in edit mode, rows are renumbered, totals are refreshed and the
        /// columns are resized to fit.
        /// </summary>
        private void dataGridView1_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            row_num(dataGridView1);
            call_balance();
            int c = dataGridView1.CurrentCell.ColumnIndex;

            if (edit == 1) auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Highlights the entered cell in yellow and its column header in orange, in edit mode
        /// only. Column 0 is never highlighted.
        /// </summary>
        private void dataGridView1_CellEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            int c = dataGridView1.CurrentCell.ColumnIndex;
            int r = dataGridView1.CurrentCell.RowIndex;
            if (c != 0 && edit == 1)
            {
                DataGridViewColumn Col = dataGridView1.Columns[c];
                Col.HeaderCell.Style.BackColor = Color.Orange;
                Col.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// When a cell is left: the edit is committed, the highlight is removed, the numeric
        /// columns are formatted, and the account code is checked. The numeric text is then
        /// validated and the totals are recomputed.
        /// </summary>
        private void dataGridView1_CellLeave_1(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            try
            {
                // During CellLeave, CurrentCell is still the cell being left, so the colors set in
                // CellEnter are reset here.
                int c = dataGridView1.CurrentCell.ColumnIndex;
                int r = dataGridView1.CurrentCell.RowIndex;
                if (c != 0)
                {
                    DataGridViewColumn Col = dataGridView1.Columns[c];
                    Col.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    Col.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    // Columns 1, 2, 12 and 13 hold numbers. Each is reformatted to the decimal
                    // setting in Point_DT index 18.
                    Decimal_Point1(1, 18);
                    Decimal_Point1(2, 18);
                    Decimal_Point1(12, 18);
                    Decimal_Point1(13, 18); 
                }
            }
            catch { }
            // Every per-cell style in the grid is cleared, so no highlight can linger on a cell
            // that was left another way. The cost grows with rows times columns.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    if (dataGridView1.Rows[i].Cells[j].HasStyle)
                    {
                        dataGridView1.Rows[i].Cells[j].Style = null;
                    }
                }
            }

            // The account code is looked up in AccCard with single quotes doubled, so a quote in
            // the code still parses as a filter literal. A text that is no code but the name of
            // one account (the column suggests account names) becomes that account's code and
            // name. Any other unknown code clears both code and name.
            if (frmMain.get_main.AccCard.Select("الرمز = '" + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                // Square brackets around the column name let the filter work even if the name
                // contains spaces.
                DataRow[] named = frmMain.get_main.AccCard.Select("[" + frmMain.get_main.AccCard.Columns[1].ColumnName + "] = '" + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString().Replace("'", "''") + "'");
                dataGridView1.CurrentRow.Cells[3].Value = named.Length == 1 ? named[0][0].ToString() : "";
                dataGridView1.CurrentRow.Cells[4].Value = named.Length == 1 ? named[0][1].ToString() : "";
            }
            // The numeric cleanup runs after the account check, and call_balance runs last, so the
            // totals use the corrected values.
            chk_numiric1(1);
            chk_numiric1(2);
            chk_numiric1(12);
            chk_numiric1(13);
            call_balance();
        }
        /// <summary>
        /// Sets each cell's tooltip to its value text. A cell with a null value throws, the catch
        /// swallows it, and that cell gets no tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Double-clicking a column header opens the column search tool for that column. Columns 1,
        /// 2, 12 and 13 are flagged as numeric, and a read-only column sets enable_replace to 1.
        /// Any frmColumnsSearch already open is closed first, so only one is open at a time. The
        /// new one is shown without blocking the form and is owned by it.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int c = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (c == 1 || c == 2 || c == 12 || c == 13)
                    frm.isNum = true;
                if (dataGridView1.Columns[c].ReadOnly) frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[c].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form openForm = Application.OpenForms["frmColumnsSearch"];
                if (openForm != null)
                    openForm.Close();
                frm.Show(this);
            }
        }
        /// <summary>
        /// The grid reuses one TextBox editing control for many cells. The PreviewKeyDown handler
        /// is removed before it is added, so it never fires twice. Column 5 suggests earlier
        /// remarks and column 3 suggests account names; CellLeave then turns a single matching name
        /// into its code.
        /// </summary>
        private void dataGridView1_EditingControlShowing_1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown_1);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown_1);
            }

            // The suggestion list is read again every time editing starts, so it always reflects
            // the current data.
            DataTable AllMemories = new DataTable();
            if (dataGridView1.CurrentCell.ColumnIndex == 5)
                 AllMemories = rec.get_remarks();
            if (dataGridView1.CurrentCell.ColumnIndex == 3)
                AllMemories = rec.get_acc_name();

            AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
            foreach (DataRow row in AllMemories.Rows)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == 5)
                    coll.Add(row[0].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 3)
                    coll.Add(row[1].ToString());

            }

            if (dataGridView1.CurrentCell.ColumnIndex == 5 || dataGridView1.CurrentCell.ColumnIndex == 3)
            {
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txt.AutoCompleteCustomSource = coll;
                }
            }
            else
            {
                // The shared control would otherwise keep the previous column's suggestions, so
                // autocomplete is switched off for every other column.
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }
    }
}
