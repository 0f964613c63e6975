/*
 * Saves a quotation and handles interactive editing of its item grid on the quotation form. save
 * writes the header through acc, deletes the stored detail lines, re-inserts one detail per grid
 * row, checks stock reservation, then writes the header again and reloads the record and the
 * navigation buttons. The grid handlers share the edit flag (edit == 1 turns on editing behaviour)
 * and fixed column indices: column 1 holds the item code, 3 the unit, 4 to 6 unit quantities, 7
 * the price, and the last grid row is painted as a totals row from amt1 to amt6. Edits pass
 * through chk_numiric, str.FNgetPrdUnits, Decimal_Point and call_balance so unit values, number
 * formats and totals stay in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmQutation : Form
    {
        #region Function

        /// <summary>
        /// Rewrites the whole quotation: header first, then the old detail lines are deleted and
        /// every grid row except the last is re-added. A failed row does not stop the loop; it sets
        /// error, and the user can silence further row prompts. Stock reservation is checked after
        /// all rows are written. When error is set, the method returns before the second header
        /// write and the reload, leaving the form in its editing state.
        /// </summary>
        void save()
        {
            // save is a local switch for the per-row error prompt: 0 keeps prompting, 1 means the
            // user chose to stop seeing row errors.
            int save = 0;
            // error is shared with check_error and is reset here so a failure from an earlier save
            // attempt does not block this one.
            error = 0;
            // When the serial number box is empty and chkGetSNo is ticked, the entry number is
            // reused as the serial before anything is written.
            if (txtSnum.Text == String.Empty && chkGetSNo.Checked)
                txtSnum.Text = txtEntNo.Text;
            // First header write, made before the detail rows are inserted, using the current
            // DateRevGood.
            acc.update_Qotation_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text, "0", Item_orgin, txtSalerID.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked,DateRevGood);
            // Removes every stored detail line for this document so the loop below can re-insert
            // the grid contents without duplicates.
            acc.delete_Qotation_for_update(Convert.ToString(txtDoc.Text));
            // The last grid row is excluded from the progress count because it is the totals row
            // painted by dataGridView1_CellPainting.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Rows.Count - 1 skips the last row, so totals are not saved as an item.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // Any exception from reading cells or from add_Qutation_deteles lands in the catch
                // below, so one bad row does not abort the rest.
                try
                {
                    // Rows with an empty item code are skipped. The progress bar still advances
                    // for them, because only the add call sits under the if.
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.add_Qutation_deteles(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString()
                        , btnStor.Text, DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString()
                        , DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), txtBookNo.Text
                        , DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString(), dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text
                        , DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString(), Item_orgin, RevGood, DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(),
                        DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString(),DateRevGood );
                        frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                } 
                    
                catch
                {
                    // The first failed row shows a message with its 1-based row number (i + 1). A
                    // second dialog then asks whether to keep warning; any answer other than
                    // select == 1 sets save to 1, which silences later row prompts.
                    if (save == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (!(frmTowBtn.get_TowBtn.select == 1)) save = 1;
                    }
                    // error is set on every failed row, even after prompts are silenced, so the
                    // early return after the reservation check still happens.
                    error = 1;
                }
            }

            // Runs after all rows are inserted, so the unit index update sees the new detail
            // lines.
            gen.updateUnitIndexInTable(txtDoc.Text);
            // Account validation runs after the header and rows are already written. A missing
            // account only sets error, which stops the second header write and the reload.
            check_error();
            call_balance();
            frmLoading1.get_loading.Close();
            Cursor.Current = Cursors.WaitCursor;
            DataTable untbl = new DataTable();
            // chk_qty_to_Rev returns one row per item whose quantity is more than the stock
            // available; column 0 is used as the item's label in each message.
            untbl = str.chk_qty_to_Rev(txtDoc.Text);
            // Reservation fails only when RevGood is on and some item is short. Each short item is
            // reported, DateRevGood is set to now, and the reservation is undone through
            // UnRevGoodQutation.
            if (untbl.Rows.Count > 0 && RevGood)
            {
                for (int y = 0; y < untbl.Rows.Count; y++)
                {
                    frmOK.get_Ok.lblText.Text = "كمية المادة " + untbl.Rows[y][0].ToString() + " اعلى من الكمية المتوفرة في المخزون";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                DateRevGood = DateTime.Now;
                frmOK.get_Ok.lblText.Text = "لم أتمكن من حجز البضاعة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                acc.UnRevGoodQutation(txtDoc.Text);
            }
            // Stops here on any row or account error, skipping the confirmation, the second header
            // write and the reload.
            if (error == 1) return;
            // The success message shows DateRevGood as dd/MM/yyyy, for example 05/03/2024 for 5
            // March 2024.
            if (untbl.Rows.Count == 0 && RevGood)
            {
                frmOK.get_Ok.lblText.Text = "تم حجز البضاعة لغاية تاريخ " + DateRevGood.ToString("dd/MM/yyyy");
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }

            // Second header write. It stores DateRevGood, which the shortfall branch may have
            // changed to the current time.
            acc.update_Qotation_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text, "0", Item_orgin, txtSalerID.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked,DateRevGood);
            Disable_btn();
            // dt holds the quotation list for this book and drives the navigation-button checks
            // below. position is the 0-based form of the 1-based txtPosition.
            dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            // Edit and Delete are enabled only when the record has stored detail lines under
            // txtLastIntID.
            if (acc.get_last_Qotation_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            // Leaves editing mode before read() and Disable_btn() rebuild the browsing state.
            edit = 0;
            read();
            Disable_btn();
            // Navigation buttons follow position. Back and First are enabled when position > 0 and
            // disabled when it is 0. Next and Last depend on txtPosition against dt.Rows.Count -
            // 1; when the two are equal, the second check runs last and leaves them enabled.
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
        }
        /// <summary>
        /// Flags a save error and warns the user when no customer account ID is entered. This is
        /// the only header validation save performs.
        /// </summary>
        void check_error()
        {
            if (txtAccID.Text == string.Empty)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب العميل غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
        #endregion

        #region DATAGRIDVIEW
        /// <summary>
        /// In editing mode, clicking column 0 switches to full-row selection, and clicking any
        /// other column goes back to RowHeaderSelect. Outside editing mode the selection mode is
        /// left unchanged.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // If there is no current cell, the exception is swallowed and cell stays 0, so the
            // click is treated as a column 0 click.
            int cell = 0;
            try
            {
                cell = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (cell == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        /// <summary>
        /// Double-click actions in editing mode, chosen by column: 1 opens the product search, 3
        /// cycles the unit, 12 opens frmRak, and 7 opens the price picker. Every action skips the
        /// grid's last row, and all except the product search also need an item code in the row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // row comes from the current cell rather than from e.RowIndex, so the actions work on
            // the row that holds focus. e.RowIndex == -1 (a header double-click) does nothing.
            if (DGV_voucher.RowCount == 0) return;
            int row = DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // Passes the row's existing code through Settings.PrdID so the search
                        // dialog can start from it.
                        if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                            ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Marks the cell dirty and ends editing so the values assigned below
                            // are not overwritten by a pending edit.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // A new item gets a default of 1 in column 4, so the unit lookup has a
                            // quantity to work from.
                            if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[row].Cells[4].Value = "1";
                            // Loads unit data for unit index 1 into columns 3 to 6, then moves the
                            // cursor to column 4 so the quantity can be typed next.
                            str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = this.DGV_voucher[4, row];
                        }
                    }
                    catch { }
                }
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // Reads the row's current UnitIndex and UnitRdb, then steps to the next unit.
                    // UnitRdb 1 never advances. For 2 or 4 the index wraps after 2, so 2 goes to 3
                    // and then back to 1. For 3 or 5 it wraps after 3, so 3 goes to 4 and then
                    // back to 1. Any other UnitRdb advances with no wrap.
                    str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1) UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;
                    // Recalculates columns 3 to 6 for the new unit, keeping the column 4 quantity,
                    // then reformats those columns and refreshes totals.
                    str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[4].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                if (e.ColumnIndex == 12 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmRak.get_Rak.ShowDialog();
                    if (frmRak.get_Rak.select == 1)
                        DGV_voucher.CurrentRow.Cells[12].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
                // The price picker is given the item code. Totals are recalculated even when the
                // dialog is cancelled.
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
        /// Highlights the entered cell and its column header in editing mode. Column 0 is left
        /// alone. The highlight is cleared again in dataGridView1_CellLeave.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int cell = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            if (cell != 0 && edit == 1)
            {
                DataGridViewColumn ColumnH = DGV_voucher.Columns[cell];
                ColumnH.HeaderCell.Style.BackColor = System.Drawing.Color.Orange;
                ColumnH.HeaderCell.Style.ForeColor = System.Drawing.Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = System.Drawing.Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = System.Drawing.Color.Blue;
            }
        }

        /// <summary>
        /// Runs after an edit of a unit column (4, 5 or 6) in a row that has both an item code and
        /// a unit. The edited column 4, 5 or 6 maps to 1, 2 or 3 and is passed to FNgetPrdUnits
        /// with that cell's value, so the other unit columns are recalculated. Row numbers and
        /// totals are refreshed after any edit.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            int cell = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            bool f;
            if (edit == 1)
                f = (cell == 4 || cell == 5 || cell == 6) && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[row].Cells[3].FormattedValue.ToString() != string.Empty;
            else f = false;
            if (f == true)
            {
                int val = 0;
                if (cell == 4)
                    val = 1;
                if (cell == 5)
                    val = 2;
                if (cell == 6)
                    val = 3;
                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                // Non-numeric text in the edited cell is cleared first, so FNgetPrdUnits receives
                // either a number or an empty string.
                chk_numiric(cell);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[cell].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6, val);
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
        /// Sets each cell's tooltip to its displayed value. Header cells (index -1) and null values
        /// throw, and the exception is swallowed.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell CurrentCell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                CurrentCell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Ends any pending edit, then blanks the current row's cell at the given column if its
        /// text does not parse as a decimal. An empty cell also fails the parse and stays empty. It
        /// always acts on CurrentRow, not on a row passed in.
        /// </summary>
        void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal value;
            Boolean res = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out value);
            if (!res)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
       
       
        /// <summary>
        /// Commits the edit, clears the highlight, formats the numeric columns, and validates the
        /// row's item code against PrdCard. It then clears non-numeric values in columns 4 to 8 and
        /// looks up a price when the item code column is left.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            int row = 0;
            // Moving focus back to the grid takes it out of the editing control before EndEdit
            // commits the value.
            if ((DGV_voucher.IsCurrentCellInEditMode))
            {
                DGV_voucher.Focus();
            }
            DGV_voucher.EndEdit();
            try
            {
                int cell = DGV_voucher.CurrentCell.ColumnIndex;
                row = DGV_voucher.CurrentCell.RowIndex;
                if (cell != 0)
                {
                    DataGridViewColumn ColumnH = DGV_voucher.Columns[cell];
                    ColumnH.HeaderCell.Style.BackColor = System.Drawing.SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = System.Drawing.Color.White;
                    ColumnH.HeaderCell.Style.ForeColor = System.Drawing.Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = System.Drawing.Color.Black;
                }
                if (edit == 1)
                {
                    // Formats quantity columns 4 to 6 using setting column 19 and price column 7
                    // using setting column 18 of Point_DT.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    Decimal_Point(7, 18);
                }
            }
            catch { }
            // Resets every styled cell, which also removes the yellow highlight set in
            // dataGridView1_CellEnter from any cell the user has left.
            for (int r = 0; r < DGV_voucher.RowCount; r++)
            {
                for (int c = 0; c < DGV_voucher.ColumnCount; c++)
                {
                    if (DGV_voucher.Rows[r].Cells[c].HasStyle)
                    {

                        DGV_voucher.Rows[r].Cells[c].Style = null;
                    }
                }
            }

            // Single quotes are doubled so codes containing ' do not break the DataTable.Select
            // filter. A code with no match in PrdCard clears columns 1 to 3.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }

            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            chk_numiric(8);
            // row stays 0 if the current cell could not be read above, so in that case the price
            // lookup targets the first row.
            if (e.ColumnIndex == 1 && edit == 1)
            {
                getPrice(row);
            }
            call_balance();
        }
        /// <summary>
        /// Fills the price in column 7 from the first source that returns rows, in this order:
        /// special price for account, item and project; project-level special price;
        /// get_oter_price_in_dely; account special price. Only if none return rows does it fall
        /// back to the default price list. Each matching query runs twice, once to test the row
        /// count and once to read row 0, column 0.
        /// </summary>
        void getPrice(int row)
        {
            if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() == string.Empty)
                return;
            if (prd.get_special_price_withPrjAndOwner(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = prd.get_special_price_withPrjAndOwner(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows[0][0].ToString();
            }
            else if (prd.get_special_price_withPrj(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = prd.get_special_price_withPrj(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows[0][0].ToString();
            }
            else if (str.get_oter_price_in_dely(DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text,txtAccID.Text).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = str.get_oter_price_in_dely(DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text, txtAccID.Text).Rows[0][0].ToString();
            }
            else if (prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString()).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
            }
            else if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[row].Cells[7].FormattedValue.ToString() == String.Empty )
                DGV_voucher.Rows[row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
        }
        /// <param name="cell">رقم الحقل في الشبكة</param>
        /// <param name="col">رقم الحقل في جدوا اعداد الاصناف</param>
        void Decimal_Point(int cell, int col)
        {
            // Reformats the current row's cell with thousands separators and a decimal part taken
            // from Point_DT row 0 at column col. If that setting holds "00", 1234.5 becomes
            // "1,234.50". Text that is not numeric is left unchanged.
            DGV_voucher.EndEdit();
            decimal value;
            Boolean res = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out value);
            if (res)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }
        /// <summary>
        /// Custom-draws three kinds of cell and sets e.Handled so default painting is skipped:
        /// column headers, column 0 cells, and every cell of the last row, which shows totals. Any
        /// exception, for example when there is no current cell, is swallowed, and that cell falls
        /// back to default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                int colIndex = DGV_voucher.CurrentCell.ColumnIndex;
                System.Drawing.StringFormat sFormat = new System.Drawing.StringFormat();
                sFormat.Alignment = System.Drawing.StringAlignment.Center;
                int y = e.CellBounds.Y;
                int x = e.CellBounds.X;
                int width = e.CellBounds.Width;
                int height = e.CellBounds.Height;

                // Header and totals text is drawn 5 pixels below the cell top and centred
                // horizontally.
                System.Drawing.RectangleF textRect = new System.Drawing.RectangleF(x, y + 5, width, height);

                System.Drawing.Pen gridLinePen = new System.Drawing.Pen(DGV_voucher.GridColor, 1);
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        System.Drawing.Font font = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                        // In editing mode the current column's header gets the selectedColumn
                        // image and blue text, so it stands out beside the dataGridView1_CellEnter
                        // highlight.
                        if (i == colIndex && edit == 1)
                            myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
                        else
                            myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                        if (i == colIndex && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, font, myBrush, textRect, sFormat);
                        e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                        e.Handled = true;
                        myBrush.Dispose();
                    }
                }

                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    // Column 0 of each row is drawn on the header background image with its stored
                    // value as the text.
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        System.Drawing.Font font = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                        System.Drawing.SolidBrush myBrush1 = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), font, myBrush1, e.CellBounds, sFormat);
                        e.Handled = true;
                        myBrush1.Dispose();
                    }
                }
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // The last row is the totals row. amt1 to amt6 go under columns 4, 5, 6, 8, 10
                    // and 11, and a label goes in column 1.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        System.Drawing.Font font = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                        System.Drawing.SolidBrush myBrush1 = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 4)
                            e.Graphics.DrawString(amt1, font, myBrush1, textRect, sFormat);
                        if (i == 5)
                            e.Graphics.DrawString(amt2, font, myBrush1, textRect, sFormat);
                        if (i == 6)
                            e.Graphics.DrawString(amt3, font, myBrush1, textRect, sFormat);
                        if (i == 8)
                            e.Graphics.DrawString(amt4, font, myBrush1, textRect, sFormat);
                        if (i == 10)
                            e.Graphics.DrawString(amt5, font, myBrush1, textRect, sFormat);
                        if (i == 11)
                            e.Graphics.DrawString(amt6, font, myBrush1, textRect, sFormat);
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", font, myBrush1, textRect, sFormat);
                        e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                        e.Handled = true;
                        myBrush1.Dispose();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the account search in mode 1, starting from the current account ID if one is
        /// entered. Only a confirmed selection (select == 1) fills the ID and name.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }
        #endregion
        /// <summary>
        /// An account ID that Search_acc_name cannot find clears both the ID and the name, so
        /// save's check_error will then report a missing account.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = System.Drawing.Color.White;
            if ((rec.Search_acc_name(txtAccID.Text)).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }
        /// <summary>
        /// Prepares the reused text editing control each time editing starts: the key handler is
        /// reattached once, and column 1 gets suggest-mode autocomplete built from column 1 of
        /// prd.get_prd().
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                // Remove an existing event-handler, if present, to avoid 
                // adding multiple handlers when the editing control is reused.
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

                // Add the event handler. 
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
            // The suggestion list is rebuilt from the database every time an editing control is
            // shown, whichever column is being edited.
            DataTable AccTable = new DataTable();

            AccTable = prd.get_prd();

            AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
            foreach (DataRow row in AccTable.Rows)
            {
                stringCollection.Add(row[1].ToString());
            }

            if (DGV_voucher.CurrentCell.ColumnIndex == 1) //Desired Column
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteCustomSource = stringCollection;
                }
            }
            else
            {
                // The same TextBox is reused across columns, so autocomplete is switched off for
                // every column except 1; otherwise column 1's suggestions would appear elsewhere.
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.AutoCompleteMode = AutoCompleteMode.None;
            }
        }
    }
}
