/*
 * Handles keyboard shortcuts and voucher-grid events for the sales-return form. On Enter, the
 * focused account-code box is resolved through the rec lookups into a code and a name. If the code
 * is not matched by exactly one row, the account search dialog opens instead, and accounts whose
 * type label is not the detail-account label are cleared. Focus then moves to the next control,
 * and function keys and arrows trigger the toolbar buttons. The grid handlers share the edit flag,
 * the UnitIndex and UnitRdb fields and the str helper: double-clicks open pickers that write into
 * fixed columns, while end-edit and leave events validate numbers, recompute unit quantities
 * through FNgetPrdUnits and call call_balance. Most steps sit inside try blocks with empty
 * catches, so a failing lookup ends only its own step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Form-level key handler. Enter resolves account codes and advances focus, while the other
        /// keys map to toolbar buttons through PerformClick, so each shortcut follows the same path
        /// as a mouse click, including any Enabled checks inside those buttons.
        /// </summary>
        private void frmSalesReturn_KeyDown(object sender, KeyEventArgs e)
        {
            // The whole Enter branch exits before the shortcut checks below, but those checks test
            // other keys, so Enter never reaches them.
            if (e.KeyData == Keys.Return)
            {
                // The cost-center pair is processed on every Enter, whatever control has focus,
                // before the per-field account lookups below.
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);
                try
                {
                    // Only one control holds focus at a time, so at most one of the seven account
                    // blocks in this handler does any work per keystroke.
                    if (txtAccID.Focused)
                    {
                        // Exactly one matching row counts as a direct hit; zero or several rows
                        // fall through to the search dialog in the else branch.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            // Column 1 of the match is the name and column 0 is the code, so the
                            // code box ends up holding the code exactly as the lookup returns it.
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // Column 2 of the first row returned by searach_acc_by_ID is
                                // compared with a fixed account-type label, and any other type is
                                // refused for this voucher.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    // The message names the rejected account and is shown in red
                                    // through the shared frmOK form, modally, before the boxes are
                                    // cleared.
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    // Both boxes are cleared together so a refused account cannot
                                    // stay half-filled and be saved with the voucher.
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                }
                            }
                            catch
                            {
                                // When searach_acc_by_ID returns no rows, Rows[0] throws and lands
                                // here, so an account whose type cannot be read is treated like a
                                // refused one.
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        else
                        {
                            // An empty box skips the dialog, so Enter on a blank field simply
                            // moves focus on.
                            if (txtAccID.Text != string.Empty)
                            {
                                // Mode is set and the typed text is placed in the search box
                                // before ShowDialog, so the dialog opens already filtered by what
                                // was typed.
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                // select equal to 1 means a row was chosen; any other value leaves
                                // both boxes as they were.
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    // The grid's current row supplies the code from cell 0 and the
                                    // name from cell 1, mirroring the column order of the direct
                                    // lookup above.
                                    txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                // Cash account pair, resolved with the same exact-match, type-check and
                // search-dialog sequence as the account pair above.
                try
                {
                    // Only runs when the cash code box is the focused control.
                    if (txtCashID.Focused)
                    {
                        if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 1 && txtCashID.Text != string.Empty)
                        {
                            txtCashName.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][1].ToString();
                            txtCashID.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][0].ToString();
                            try
                            {
                                // The same type check clears the cash pair when its type differs
                                // or cannot be read.
                                if (rec.searach_acc_by_ID(txtCashID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtCashName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtCashName.Clear();
                                    txtCashID.Clear();
                                }
                            }
                            catch
                            {
                                txtCashName.Clear();
                                txtCashID.Clear();
                            }
                        }
                        else
                        {
                            if (txtCashID.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtCashID.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtCashID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtCashName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }

                #region more
                // The remaining account pairs (sales, two discount pairs, cost and stock) follow
                // the same pattern, each in its own try so a failure in one block never blocks the
                // focus move below.
                if (e.KeyData == Keys.Return)
                {
                       
                    try
                    {
                        // Sales account pair: a single match fills the name, and a type mismatch
                        // or failed type read clears both boxes.
                        if (txtSalesID.Focused)
                        {
                            if (rec.Search_acc_name(txtSalesID.Text).Rows.Count == 1 && txtSalesID.Text != string.Empty)
                            {
                                txtSalesName.Text = rec.Search_acc_name(txtSalesID.Text).Rows[0][1].ToString();
                                txtSalesID.Text = rec.Search_acc_name(txtSalesID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtSalesID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtSalesName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtSalesName.Clear();
                                        txtSalesID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtSalesName.Clear();
                                    txtSalesID.Clear();
                                }
                            }
                            else
                            {
                                if (txtSalesID.Text != string.Empty)
                                {
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalesID.Text;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtSalesID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtSalesName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        // Discount account pair, handled identically to the sales pair.
                        if (txtDescounID.Focused)
                        {
                            if (rec.Search_acc_name(txtDescounID.Text).Rows.Count == 1 && txtDescounID.Text != string.Empty)
                            {
                                txtDescounName.Text = rec.Search_acc_name(txtDescounID.Text).Rows[0][1].ToString();
                                txtDescounID.Text = rec.Search_acc_name(txtDescounID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtDescounID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtDescounName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtDescounName.Clear();
                                        txtDescounID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtDescounName.Clear();
                                    txtDescounID.Clear();
                                }
                            }
                            else
                            {
                                if (txtDescounID.Text != string.Empty)
                                {
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtDescounID.Text;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtDescounID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtDescounName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        // Second discount account pair, handled identically to the sales pair.
                        if (txtRDescounID.Focused)
                        {
                            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 1 && txtRDescounID.Text != string.Empty)
                            {
                                txtRDescounName.Text = rec.Search_acc_name(txtRDescounID.Text).Rows[0][1].ToString();
                                txtRDescounID.Text = rec.Search_acc_name(txtRDescounID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtRDescounID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtRDescounName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtRDescounName.Clear();
                                        txtRDescounID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtRDescounName.Clear();
                                    txtRDescounID.Clear();
                                }
                            }
                            else
                            {
                                if (txtRDescounID.Text != string.Empty)
                                {
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtRDescounID.Text;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtRDescounID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtRDescounName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        // Cost account pair, handled identically to the sales pair.
                        if (txtCostID.Focused)
                        {
                            if (rec.Search_acc_name(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                            {
                                txtCostName.Text = rec.Search_acc_name(txtCostID.Text).Rows[0][1].ToString();
                                txtCostID.Text = rec.Search_acc_name(txtCostID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtCostID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtCostName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtCostName.Clear();
                                        txtCostID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtCostName.Clear();
                                    txtCostID.Clear();
                                }
                            }
                            else
                            {
                                if (txtCostID.Text != string.Empty)
                                {
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtCostID.Text;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtCostID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtCostName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        // Stock account pair, handled identically to the sales pair.
                        if (txtStockID.Focused)
                        {
                            if (rec.Search_acc_name(txtStockID.Text).Rows.Count == 1 && txtStockID.Text != string.Empty)
                            {
                                txtStockName.Text = rec.Search_acc_name(txtStockID.Text).Rows[0][1].ToString();
                                txtStockID.Text = rec.Search_acc_name(txtStockID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtStockID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtStockName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtStockName.Clear();
                                        txtStockID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtStockName.Clear();
                                    txtStockID.Clear();
                                }
                            }
                            else
                            {
                                if (txtStockID.Text != string.Empty)
                                {
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtStockID.Text;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtStockID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtStockName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                #endregion more

                // Runs after the lookups so any dialog result lands in the box the user typed in
                // before focus leaves it. GetNextControl walks forward in tab order, and the
                // null-conditional call covers the case where no next control exists.
                if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    // Suppressing the key press stops Enter from also being delivered as a
                    // character to the control that just received focus.
                    e.SuppressKeyPress = true;
                }
                // Inside the grid, Enter is only suppressed and focus stays put; grid movement is
                // left to the grid's own handlers.
                if (e.KeyData == Keys.Return && DGV_voucher.Focused)
                    e.SuppressKeyPress = true;
            }
            #region روابط التنقل
            // KeyData must equal Ctrl+D exactly, so Ctrl+Shift+D does not duplicate the voucher.
            if (e.KeyData == (Keys.D | Keys.Control))
                btnDuplicatVocher.PerformClick();
            // These checks use KeyCode, which ignores modifiers, so for example Shift+F8 still
            // triggers Save.
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            // Escape closes the form through the exit button, so whatever that button checks
            // before exiting still applies.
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
            // Right moves to the next voucher and Left to the previous one, but only while the
            // matching button is enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // && binds tighter than ||, so this reads as (Left and edit 0) or (Right and edit 0).
            // In that state the arrow is marked handled so the focused control does not also act
            // on it.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;
            #endregion
        }
        /// <summary>
        /// Returns every descendant of control whose runtime type equals type exactly; subclasses
        /// do not match because GetType() is compared, and control itself is never included.
        /// Results are built lazily, so the tree is walked each time the sequence is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var c = control.Controls.Cast<Control>();

            // Each child's own descendants are gathered recursively and then the direct children
            // are appended, so deeper matches come before shallower ones; the type filter is
            // applied once to the combined sequence.
            return c.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(c)
                                      .Where(ctrl => ctrl.GetType() == type);
        }
        /// <summary>
        /// In edit mode, a click in column 0 switches the grid to full-row selection, and a click
        /// in any other column switches back to row-header selection. Outside edit mode the
        /// selection mode is left alone.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int x = 0;
            // If there is no current cell the exception is swallowed and x stays 0, so in edit
            // mode the grid switches to full-row selection.
            try
            {
                x = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (x == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        /// <summary>
        /// Double-click dispatcher that opens a picker matching the clicked column. Every branch
        /// requires edit equal to 1 and a current row that is not the grid's last row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no current cell, so the handler returns before reading
            // CurrentCell.
            if (DGV_voucher.RowCount == 0)
                return;
            var r_num = DGV_voucher.CurrentCell.RowIndex;

            // Row index -1 is the column header, which a double-click there must not treat as a
            // data row.
            if (e.RowIndex != -1)
            {


                         
                // Product column: opens the product search and, on selection, fills the code, the
                // name and the unit quantities for this row.
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                    {
                        try
                        {
                            // A code already in the cell is stored in the PrdID setting before the
                            // search dialog opens; an empty cell leaves the setting unchanged.
                            if (DGV_voucher.Rows[r_num].Cells[1].FormattedValue.ToString() != string.Empty)
                                ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[r_num].Cells[1].FormattedValue.ToString();
                            frmPrdSearch.get_PrdSearch.ShowDialog();
                            if (frmPrdSearch.get_PrdSearch.select == 1)
                            {
                                // The current edit is marked dirty and committed first so the
                                // values written below are not overwritten by a pending cell edit.
                                DGV_voucher.NotifyCurrentCellDirty(true);
                                DGV_voucher.EndEdit();
                                DGV_voucher.Rows[r_num].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                DGV_voucher.Rows[r_num].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                // A row with no quantity in column 4 gets 1, so FNgetPrdUnits
                                // always receives a quantity to spread across the unit columns.
                                if (DGV_voucher.Rows[r_num].Cells[4].FormattedValue.ToString() == string.Empty)
                                    DGV_voucher.Rows[r_num].Cells[4].Value = "1";
                                // Unit index 1 with columns 3 to 6 and source position 1 means the
                                // quantity in column 4 is treated as the first-unit amount when
                                // the other unit columns are filled.
                                str.FNgetPrdUnits(DGV_voucher.Rows[r_num].Cells[1].Value.ToString(), 
                                    1, 
                                    DGV_voucher.Rows[r_num].Cells[4].FormattedValue.ToString(),
                                    DGV_voucher,
                                    r_num,
                                    3, 4, 5, 6, 1);
                                auto_size_col(DGV_voucher, 0);
                                // The current cell moves to the quantity column of the same row,
                                // ready for the user to type an amount.
                                DGV_voucher.CurrentCell = DGV_voucher[4, r_num];
                            }
                        }
                        catch { }
                    }
                }
                // Unit column: each double-click steps the row to the product's next unit and
                // recomputes the quantities from column 4.
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    
                        // FNgetUnitIndex sets the shared UnitIndex and UnitRdb fields from the
                        // current unit text and product code; the steps below depend on these
                        // fields holding that product's values.
                        str.FNgetUnitIndex(
                            DGV_voucher.Rows[r_num].Cells[3].Value.ToString(),
                            DGV_voucher.Rows[r_num].Cells[1].Value.ToString(),
                            ref UnitIndex,
                            ref UnitRdb);
                        // UnitRdb 1 means the index never advances, so the unit stays the same
                        // however often the cell is double-clicked.
                        if (UnitRdb != 1)
                            UnitIndex++;
                        // With UnitRdb 2 or 4 the cycle has two units: index 1 goes to 2, and 2
                        // goes to 3, which wraps back to 1.
                        if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2)
                            UnitIndex = 1;
                        // With UnitRdb 3 or 5 the cycle has three units: for example index 3
                        // becomes 4 and wraps back to 1.
                        if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3)
                            UnitIndex = 1;
                        // Quantities are recomputed for the new unit index, using column 4 as the
                        // source amount.
                        str.FNgetPrdUnits(
                            DGV_voucher.Rows[r_num].Cells[1].Value.ToString(),
                            UnitIndex,
                            DGV_voucher.Rows[r_num].Cells[4].Value.ToString(),
                            DGV_voucher,
                            r_num,
                            3, 4, 5, 6, 1);
                        // Quantity columns 4 to 6 are reformatted with the argument 19, then
                        // call_balance runs after the row's numbers have changed.
                        Decimal_Point(4, 19);
                        Decimal_Point(5, 19);
                        Decimal_Point(6, 19);
                        call_balance();
                        auto_size_col(DGV_voucher, 0);
                   
                }
                // Date column identified by DelyDate: the picker's text is written, so this cell
                // holds a string rather than a DateTime.
                if (e.ColumnIndex == DelyDate && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    ALTENIX.PL.frmSelectDate frm = new ALTENIX.PL.frmSelectDate();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        // The value is written to the current row; in this handler that is the
                        // double-clicked row, because the current cell follows the click.
                        DGV_voucher.CurrentRow.Cells[DelyDate].Value = frm.dtpDate.Text;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                // Project column: a new frmCastPrj is created on each double-click, and on
                // selection its first cell is copied into the grid.
                if (e.ColumnIndex == CasrPrj && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmCastPrj frm = new frmCastPrj();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[CasrPrj].Value = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                // The Rak picker only opens once the row has a product code, and the same rak
                // instance is reused across calls.
                if (e.ColumnIndex == Rak && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                    && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    rak.ShowDialog();
                    if (rak.select == 1)
                        DGV_voucher.CurrentRow.Cells[Rak].Value = rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
                // Price column: also requires a product code, which is passed to the price picker
                // as PrdCode before it opens.
                if (e.ColumnIndex == Price1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                    && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = (DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString());
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        // The edit is committed before the selected price is written so a pending
                        // edit cannot replace it.
                        DGV_voucher.CurrentRow.Cells[Price1].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    // call_balance and column sizing run even when no price was chosen.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                // Column 18 is filled from the first cell of the store picker's current row.
                if (e.ColumnIndex == 18 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[18].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                // Column 19 takes the picker's DateTime Value rather than its text, unlike the
                // DelyDate column above.
                if (e.ColumnIndex == 19 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    ALTENIX.PL.frmSelectDate frm = new ALTENIX.PL.frmSelectDate();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[19].Value = frm.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                // Column 20 takes cell 2 of the serial search result; that form signals selection
                // with a bool rather than the value 1.
                if (e.ColumnIndex == 20 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSearchPrdSerial frm = new frmSearchPrdSerial();
                    frm.ShowDialog();
                    if (frm.select)
                    {
                        DGV_voucher.CurrentRow.Cells[20].Value = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// After a cell edit in edit mode, quantity edits in columns 4 to 6 are validated and
        /// spread across the units, then call_balance runs and the quantity columns are
        /// reformatted.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A read-only voucher skips all recalculation, including call_balance.
            if (edit == 0) return;
            row_num(DGV_voucher); 
            int c = DGV_voucher.CurrentCell.ColumnIndex;
            int r_num = DGV_voucher.CurrentCell.RowIndex;
            // Columns 4, 5 and 6 hold the quantities for the product's units.
            if (edit == 1 && (c == 4 || c == 5 || c == 6))
            {
                // The row's current unit index is loaded into UnitIndex before the quantity is
                // checked, so the recomputation below uses this row's unit.
                str.FNgetUnitIndex(DGV_voucher.Rows[r_num].Cells[3].Value.ToString(), DGV_voucher.Rows[r_num].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);

                // Non-numeric input is blanked before it reaches FNgetPrdUnits.
                chk_numiric(c);
                // The last argument tells FNgetPrdUnits which unit column the user edited: column
                // 4 passes 1, column 5 passes 2 and column 6 passes 3.
                str.FNgetPrdUnits(DGV_voucher.Rows[r_num].Cells[1].Value.ToString(), 
                    UnitIndex,
                    DGV_voucher.Rows[r_num].Cells[c].Value.ToString(),
                    DGV_voucher,
                    r_num,
                    3, 4, 5, 6, (c - 4) + 1);

            }

                call_balance();

            if (edit == 1)
            {
                Decimal_Point(4, 19);
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);
            }
        }
        /// <summary>
        /// Commits any pending edit, then blanks the given column of the current row when its
        /// displayed text does not parse as a decimal under the current culture. An empty cell also
        /// fails to parse, so it stays empty.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal v;
            bool isDecimal = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out v);
            if (!isDecimal)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// On entering a cell in edit mode, the column header and the cell are highlighted, and the
        /// stock label shows the product's quantity on hand.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int c = DGV_voucher.CurrentCell.ColumnIndex;
            int r = DGV_voucher.CurrentCell.RowIndex;

            // Column 0 never gets highlighted.
            if (c != 0 && edit == 1)
            {
                DataGridViewColumn newColumn = DGV_voucher.Columns[c];
                newColumn.HeaderCell.Style.BackColor = Color.Orange;
                newColumn.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
            // A single row is skipped, which leaves the stock label in its previous state.
            if (DGV_voucher.Rows.Count > 1)
            {
                string stor = "";
                // The label is shown only when get_prd_qty returns rows and edit is 1; otherwise
                // it is hidden.
                if (str.get_prd_qty(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count > 0 && edit == 1)
                {
                    // A database null in the quantity column becomes an empty string through
                    // ToString, which the empty-string branch below handles.
                    stor = str.get_prd_qty(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    lblQtyStock.Visible = true;
                    // Positive amounts show in black; negative amounts and zero show in red, with
                    // zero getting its own message instead of the number.
                    if (stor != string.Empty)
                    {
                        if (Convert.ToDouble(stor) > 0)
                        {
                            lblQtyStock.ForeColor = System.Drawing.Color.Black;
                            lblQtyStock.Text = "الرصيد " + stor;
                        }
                        if (Convert.ToDouble(stor) < 0)
                        {
                            lblQtyStock.ForeColor = System.Drawing.Color.Red;
                            lblQtyStock.Text = "الرصيد " + stor;
                        }
                        if (Convert.ToDouble(stor) == 0)
                        {
                            lblQtyStock.ForeColor = System.Drawing.Color.Red;
                            lblQtyStock.Text = "الرصيد صفر";
                        }
                    }
                    // An empty quantity shows a separate red message rather than a number.
                    if (stor == string.Empty)
                    {
                        lblQtyStock.ForeColor = System.Drawing.Color.Red;
                        lblQtyStock.Text = "الرصيد مغلق";
                    }
                }
                else
                    lblQtyStock.Visible = false;
            }
        }
        /// <summary>
        /// Sets each cell's tooltip to the value being formatted. A null value throws inside the
        /// try, so that cell's tooltip is left unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }
        /// <summary>
        /// On leaving a cell, the edit is committed, highlight and styles are reset, numbers are
        /// reformatted and validated, unknown product codes are cleared, and a default price may be
        /// filled before call_balance runs.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focus is moved back to the grid while a cell is still in edit mode, before EndEdit
            // commits it.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            DGV_voucher.EndEdit();
            try
            {
            int c = DGV_voucher.CurrentCell.ColumnIndex;
            int r = DGV_voucher.CurrentCell.RowIndex;
            // This undoes the header and cell colors that the cell-enter handler applied; column 0
            // was never colored.
            if (c != 0)
            {
                DataGridViewColumn newColumn = DGV_voucher.Columns[c];
                newColumn.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                newColumn.HeaderCell.Style.ForeColor = Color.Black;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
            }
            // Named quantity columns are reformatted with 19 and the price and discount columns
            // with 18; any exception skips the rest of this try block.
            if (edit == 1)
            {
                Decimal_Point(Qty1, 19);
                Decimal_Point(Qty2, 19);
                Decimal_Point(Qty3, 19);
                Decimal_Point(Price1, 18);
                Decimal_Point(RowDescount1, 18);
            }
            }
            catch { }
            // Every cell's own style is dropped, so no highlight or per-cell color survives the
            // leave. The cost grows with rows times columns.
            for (int index1 = 0; index1 < DGV_voucher.RowCount; index1++)
            {
                for (int index2 = 0; index2 < DGV_voucher.ColumnCount; index2++)
                {
                    if (DGV_voucher.Rows[index1].Cells[index2].HasStyle)
                    {
                        DGV_voucher.Rows[index1].Cells[index2].Style = null;
                    }
                }
            }
            // The code is looked up in the product-card table by its quoted column name; single
            // quotes are doubled so a code containing a quote cannot break the filter expression.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                // With no matching product, the code, name and unit cells are blanked so the row
                // cannot keep an unknown product.
                DGV_voucher.CurrentRow.Cells[PrdID].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[Unit].Value = "";
            }
            // Each numeric column of the current row, plus column 8, is blanked if it does not
            // parse as a decimal.
            chk_numiric(Qty1);
            chk_numiric(Qty2);
            chk_numiric(Qty3);
            chk_numiric(Price1);
            chk_numiric(RowDescount1);
            chk_numiric(8);

            // Default price only applies when leaving the product column in edit mode with a code
            // present, an empty price cell and a default-price choice other than index 0.
            if (edit == 1 && e.ColumnIndex == 1)
            {
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty &&
                    DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty && cmbDefultPrice.SelectedIndex != 0)
                {
                    // Combo index n selects column n-1 of the first price row; for example index 2
                    // reads column 1.
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                }
            }
            // ApplyPartNum runs on every leave of the product column in edit mode, even when the
            // product code is empty, targeting column 21.
            if (edit == 1 && e.ColumnIndex == 1)
               
                str.ApplyPartNum(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), DGV_voucher, 21);
            // call_balance runs on every cell leave, including in read-only mode.
            call_balance();
        }
    }
}
