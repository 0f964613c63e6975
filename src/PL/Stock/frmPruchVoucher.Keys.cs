/*
 * Handles keyboard and double-click input for the voucher form's header fields and its line grid.
 * On Enter, the focused account-code box is resolved against the account lookups. A unique match
 * fills the code and name and is then checked for account type; otherwise a shared search dialog
 * opens with the typed text. Afterwards focus advances to the next control on tabs 0 and 4.
 * Function keys, Escape, Ctrl+D and the arrow keys call PerformClick on the form's toolbar
 * buttons, so the work stays in those buttons' handlers. Double-clicking a DGV_voucher cell while
 * edit is 1 opens a picker chosen by column and writes the choice into the current row.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using ALTENIX.BL;
using System.Drawing;
using ALTENIX.PL.Stock;
using ALTENIX.Properties;
using ALTENIX.PL.Account;
using ALTENIX.PL.Voucher;

using System.IO.Ports;
namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        /// <summary>
        /// Runs for every key the form receives. The Enter branch resolves account codes and moves
        /// focus. The checks after it map single keys and Ctrl+D to toolbar buttons, and none of
        /// those keys is Enter, so one press reaches at most one group.
        /// </summary>
        private void frmPruchVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Called on every Enter press, whichever control has focus, and before any account
                // lookup below. It receives the cost-centre ID and name boxes.
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);
                ///////////////////// search on acc id ////////////////////
                try
                {
                    // Each account block is guarded by Focused, so only the box holding focus is
                    // resolved on a given press. The same steps repeat for the txtCashID,
                    // txtSalesID, txtDescounID and txtRDescounID pairs.
                    if (txtAccID.Focused)
                    {
                        // A lookup returning exactly one row counts as a match. The empty-text
                        // test runs after the query, so an empty box still issues one
                        // Search_acc_name call. Zero or several rows fall through to the search
                        // dialog.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            // Column 1 of the lookup row is the name and column 0 the code, so the
                            // typed text is replaced by the stored code. The name is set before
                            // the code, so both repeated queries still use the typed text.
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // Column 2 of the searach_acc_by_ID result holds the account type,
                                // and any type other than this label is rejected. If that lookup
                                // returns no rows, Rows[0] throws and the catch below clears the
                                // pair without a message.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    // The warning reuses the shared frmOK instance, setting its
                                    // text and colours each time before showing it modally. The
                                    // pair is cleared only after the dialog closes.
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                }
                            }
                            catch
                            {
                                // Any failure while checking the type leaves both boxes empty
                                // rather than holding an account whose type was not confirmed.
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        else
                        {
                            // An empty box opens no dialog, so Enter on a blank field only moves
                            // focus on.
                            if (txtAccID.Text != string.Empty)
                            {
                                // mode 1 and the typed text are set on the shared search form
                                // before ShowDialog. select == 1 means a row was chosen, and its
                                // cells 0 and 1 give the code and the name.
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    // The values come from the search grid's current row at the
                                    // moment the dialog closed.
                                    txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                ///////////////////// end search on acc id ////////////////////
                ///////////////////// search on acc id ////////////////////}
                try
                {
                    // Same resolution as the account box, applied to the txtCashID and txtCashName
                    // pair, with the same type check and the same clearing on failure.
                    if (txtCashID.Focused)
                    {
                        if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 1 && txtCashID.Text != string.Empty)
                        {
                            txtCashName.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][1].ToString();
                            txtCashID.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtCashID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtCashName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtCashID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtCashID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtCashName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                // This repeats the outer Enter test, so the sales, discount and txtRDescounID
                // blocks run on the same presses as the two blocks above.
                if (e.KeyData == Keys.Return)
                {
                    ///////////////////// search on acc id ////////////////////
                    try
                    {
                        // Same resolution for the txtSalesID and txtSalesName pair.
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
                                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalesID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtSalesID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtSalesName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    ///////////////////// end search on acc id ////////////////////
                    ///////////////////// search on acc id ////////////////////}
                    try
                    {
                        // Same resolution for the txtDescounID and txtDescounName pair.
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
                                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtDescounID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtDescounID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtDescounName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    ///////////////////// end search on acc id ////////////////////
                    ///////////////////// search on acc id ////////////////////}
                    try
                    {
                        // Same resolution for the txtRDescounID and txtRDescounName pair.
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
                                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtRDescounID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtRDescounID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtRDescounName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    ///////////////////// end search on acc id ////////////////////
                }


                // On tab 0, Enter moves focus to the next control in tab order unless DGV_voucher
                // has focus. SuppressKeyPress is set in both cases, so the key is not passed on as
                // a normal Enter press.
                if (tabControl1.SelectedIndex == 0)
                {
                    if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                    {
                        // GetNextControl can return null at the end of the tab order. The
                        // null-conditional call then focuses nothing.
                        this.GetNextControl(this.ActiveControl, true)?.Focus();
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == Keys.Return && DGV_voucher.Focused == true)
                        e.SuppressKeyPress = true;
                }
                // Tab 4 follows the same rule with dataGridView1 in place of DGV_voucher. On any
                // other tab, Enter is not suppressed here.
                if (tabControl1.SelectedIndex == 4)
                {
                    if (e.KeyData == Keys.Return && !dataGridView1.Focused)
                    {
                        this.GetNextControl(this.ActiveControl, true)?.Focus();
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == Keys.Return && dataGridView1.Focused == true)
                        e.SuppressKeyPress = true;
                }
            }
            ///////////////////// End Return /////////////////// 
            if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();
            // Function keys and Escape compare KeyCode, so they also fire with modifiers held; for
            // example, Shift+F8 still saves. Ctrl+D above compares the whole KeyData and needs
            // exactly that combination.
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            // Escape goes through btnExit, so whatever that button's handler does on closing runs
            // here too.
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

            // Right triggers btnNext and Left triggers btnBack, each only while that button is
            // enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled) { btnNext.PerformClick(); }
            if (e.KeyCode == Keys.Left && btnBack.Enabled) { btnBack.PerformClick(); }



            // When edit is 0, both arrows are marked handled after any navigation click above.
            // When edit is 1 they are left unhandled.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0)) e.Handled = true;


        }

        /// <summary>
        /// Recursively returns every control nested under control whose runtime type equals type
        /// exactly, so subclasses do not match and control itself is never included. Each child's
        /// descendants come before the direct children. For a panel holding a GroupBox with TextBox
        /// A, plus TextBox B on the panel, the result is A, then B.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Evaluation is deferred, so the tree is walked when the result is enumerated, not
            // when GetAll returns.
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);

        }


        /// <summary>
        /// Works on DGV_voucher throughout. Every branch needs edit == 1 and a current row other
        /// than the grid's last one, so nothing opens while edit is not 1 or on that last row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no current cell, so the handler stops before reading CurrentCell.
            if (DGV_voucher.RowCount == 0) return;
            // The branches use the current cell's row. e.RowIndex is only checked against -1, the
            // header row.
            int index1 = DGV_voucher.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {
                // Column 1 opens the product search. The whole branch sits in a try, so a failure
                // while filling the row is ignored and the row keeps whatever was written before
                // it.
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {

                        // A non-blank code in the row is written to the PrdID application setting
                        // before the shared product search opens. A blank cell leaves the
                        // setting's previous value.
                        if (DGV_voucher.Rows[index1].Cells[1].FormattedValue.ToString() != string.Empty) ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[index1].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // The current cell is marked dirty and its edit committed before
                            // values are written, so the grid is not still editing a cell that is
                            // about to be replaced.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            // Search cell 0 becomes the code in column 1, and search cell 1 the
                            // name in column 2.
                            DGV_voucher.Rows[index1].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[index1].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // A blank column 4 gets "1", so FNgetPrdUnits receives "1" rather than
                            // an empty string for that column.
                            if (DGV_voucher.Rows[index1].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[index1].Cells[4].Value = "1";
                            // Called with unit index 1, the row index and columns 3 to 6, the same
                            // column set that the unit branch below passes.
                            str.FNgetPrdUnits(DGV_voucher.Rows[index1].Cells[1].Value.ToString(), 1,
                                   DGV_voucher.Rows[index1].Cells[4].FormattedValue.ToString(), DGV_voucher, index1, 3, 4, 5, 6, 1);

                            auto_size_col(DGV_voucher, 0);


                            // After the fill, the current cell moves to column 4 of the same row.
                            DGV_voucher.CurrentCell = DGV_voucher[4, index1];
                        }
                    }
                    catch { }
                }

                //Unit ChangeUnit call
                if (e.ColumnIndex == 3 && edit == 1 & DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                    && DGV_voucher.Rows[index1].Cells[3].Value != null && DGV_voucher.Rows[index1].Cells[1].Value != null)
                {
                    // Double-clicking column 3 steps the row to the product's next unit.
                    // FNgetUnitIndex returns the current index and UnitRdb through ref parameters.
                    // UnitRdb 1 never advances; 2 or 4 cycle 1, 2, 1; 3 or 5 cycle 1, 2, 3, 1. For
                    // example, UnitRdb 3 at index 3 becomes 4, exceeds 3 and wraps to 1.
                    str.FNgetUnitIndex(DGV_voucher.Rows[index1].Cells[3].Value.ToString(), DGV_voucher.Rows[index1].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1) UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && (UnitIndex > 2)) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && (UnitIndex > 3)) UnitIndex = 1;
                    str.FNgetPrdUnits(DGV_voucher.Rows[index1].Cells[1].Value.ToString(), UnitIndex,
                    DGV_voucher.Rows[index1].Cells[4].Value.ToString(), DGV_voucher, index1, 3, 4, 5, 6, 1);
                    // After the units are refilled, columns 4, 5 and 6 each go through
                    // Decimal_Point with 19, then call_balance runs for the changed row.
                    Decimal_Point(4, 19); Decimal_Point(5, 19); Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                // The DelyDate column stores the picker's Text, a formatted string. Column 19
                // below stores dtpDate.Value, a DateTime.
                if (e.ColumnIndex == DelyDate && edit == 1 & DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSelectDate f = new frmSelectDate();
                    f.ShowDialog();
                    if (f.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[DelyDate].Value = f.dtpDate.Text;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                //AddProj
                if (e.ColumnIndex == CasrPrj && edit == 1 & DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // A new frmCastPrj is created on each double-click. Cell 0 of its chosen row
                    // is written to the CasrPrj column.
                    frmCastPrj f = new frmCastPrj();
                    f.ShowDialog();
                    if (f.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[CasrPrj].Value = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                // Rak and Price1 also require a product code in the PrdID column, so they do
                // nothing on a line without a product.
                if (e.ColumnIndex == Rak && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    // frmRak is a shared instance, and its current row's cell 0 is taken only when
                    // select is 1.
                    frmRak.get_Rak.ShowDialog();
                    if (frmRak.get_Rak.select == 1) DGV_voucher.CurrentRow.Cells[Rak].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
                if (e.ColumnIndex == Price1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    // The product code is handed to the shared price picker before it opens, and
                    // selectedPrice is written to Price1 on a choice.
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[Price1].Value = frmSelectPrice.get_SelectPrice.selectedPrice;

                    }
                    // call_balance and the column resize run even when the price dialog closes
                    // without a choice.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                // Columns 18, 19 and 20 are addressed by fixed numbers rather than by the named
                // column fields used above. Moving those columns in the grid would send these
                // pickers to other cells.
                if (e.ColumnIndex == 18 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1)
                    {
                        // Cell 0 of the store picker's current row is stored in column 18.
                        DGV_voucher.CurrentRow.Cells[18].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }

                }
                if (e.ColumnIndex == 19 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSelectDate f = new frmSelectDate();
                    f.ShowDialog();
                    if (f.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[19].Value = f.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        // EndEdit follows the write, so the new date is committed at once.
                        DGV_voucher.EndEdit();
                    }
                }
                if (e.ColumnIndex == 20 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // frmSearchPrdSerial exposes select as a bool, unlike the other pickers'
                    // select == 1 tests. Cell 2 of its chosen row goes into column 20.
                    frmSearchPrdSerial f2 = new frmSearchPrdSerial();
                    f2.ShowDialog();
                    if (f2.select)
                    {
                        DGV_voucher.CurrentRow.Cells[20].Value = f2.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                   
                }
            }
        }
    }
}
