/*
 * Handles the keyboard and several button actions of the sales voucher form. On Enter it resolves
 * whichever account textbox has focus. A single exact match fills the name, and any account whose
 * type is not the detail label is rejected and cleared. Zero or several matches open the shared
 * account search dialog with the typed text. Enter then moves focus to the next control on tabs 0
 * and 4, and function keys, Escape, Ctrl+D and the arrows fire toolbar buttons. Other handlers
 * pick a store, show attachments, guard closing while editing, and renumber or check the sales
 * book; singleton dialogs report the user's choice through their select field after ShowDialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using ALTENIX.BL;
using ALTENIX.PL.Account;
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Form-level key handler; in WinForms the form sees keys typed into child controls only
        /// when KeyPreview is on. Enter does lookup work, and every other key maps to a toolbar
        /// button. Whichever control has focus when the key arrives decides which account block, if
        /// any, acts; only one control can hold focus, so at most one lookup runs per press.
        /// </summary>
        private void frmSalesVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            // Everything down to the focus-advance logic runs only for plain Enter, because
            // KeyData includes modifiers. Shift+Enter or Ctrl+Enter skip the lookups and the focus
            // move.
            if (e.KeyData == Keys.Return)
            {
                // Runs on every Enter before the account blocks, whichever control is focused;
                // ApplyCostSearch receives the cost centre ID and name textboxes and does its own
                // focus or content checks.
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);
                // Each account block has its own try with an empty catch. A lookup that throws,
                // such as indexing a result with no rows, is swallowed, so the later blocks and
                // the focus move still run.
                try
                {
                    if (txtAccID.Focused == true)//الحسابات
                    {
                        // Search_acc_name is re-queried on each use rather than stored. Exactly
                        // one row with non-empty text counts as a direct hit. Zero rows or several
                        // rows fall through to the search dialog branch.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            // Column 1 is taken as the name and column 0 as the ID. The name is
                            // filled first, while txtAccID still holds what the user typed, so
                            // both lookups use the same search text. Typing a partial key that
                            // matches one account thus replaces it with the full ID.
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            // Only the main account shows a balance: the first cell of
                            // Get_Acc_Summry goes to lblLastBalance. If that call returns no rows,
                            // the outer catch ends this block with the name and ID already filled.
                            lblLastBalance.Text = rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // The third column of the by-ID lookup holds the account type,
                                // compared with a fixed Arabic label for a detail account. Any
                                // other type shows the red message and clears the fields; no rows
                                // make Rows[0] throw into the catch below.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    // The message is built from txtAccName before the fields are
                                    // cleared, so it names the rejected account.
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    // A rejected account leaves the ID, name and both balance
                                    // labels blank, so the voucher cannot keep a non-detail
                                    // account picked by Enter.
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                    lblLastBalance.Text = "";
                                    lblNewBalance.Text = "";
                                    lblLastBalance.Text = rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                                }
                            }
                            catch
                            {
                                // A failed type lookup clears the ID and name but does not reset
                                // lblLastBalance, which keeps the value set just before.
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        else
                        {

                            // Reached on zero or several matches. Empty text opens nothing, so
                            // pressing Enter in a blank field only moves focus onward.
                            if (txtAccID.Text != string.Empty)
                            {
                                // The search dialog is one shared instance, so mode and the search
                                // text are set on every use rather than relying on values left
                                // from an earlier call.
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                // Only select == 1 is taken as a pick; the current row's cells 0
                                // and 1 supply ID and name. Any other result leaves the typed text
                                // as it was, unvalidated.
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    // The balance is refreshed after a dialog pick too, but the
                                    // detail-type check is not repeated on this path.
                                    lblLastBalance.Text = rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                                }
                            }
                        }
                    }
                }

                catch { }
                // Same pattern for the txtSalerID / txtSalerName pair, without any balance label.
                try
                {
                    if (txtSalerID.Focused == true)//الحسابات
                    {
                        if (rec.Search_acc_name(txtSalerID.Text).Rows.Count == 1 && txtSalerID.Text != string.Empty)
                        {
                            txtSalerName.Text = rec.Search_acc_name(txtSalerID.Text).Rows[0][1].ToString();
                            txtSalerID.Text = rec.Search_acc_name(txtSalerID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtSalerID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtSalerName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtSalerName.Clear();
                                    txtSalerID.Clear();
                                }
                            }
                            catch
                            {
                                txtSalerName.Clear();
                                txtSalerID.Clear();
                            }
                        }
                        else
                        {

                            if (txtSalerID.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalerID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtSalerID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtSalerName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }

                catch { }
                // Same pattern for the cash account pair, txtCashID and txtCashName.
                try
                {
                    if (txtCashID.Focused == true)//الحسابات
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
                // This check sits inside the outer Enter branch, so it holds whenever it is
                // evaluated. The blocks below repeat the same lookup pattern for the remaining
                // account fields.
                if (e.KeyData == Keys.Return)
                {
                    // Lookup for the txtSalesID / txtSalesName pair.
                    try
                    {
                        if (txtSalesID.Focused == true)//الحسابات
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
                    // Lookup for the txtDescounID / txtDescounName pair.
                    try
                    {
                        if (txtDescounID.Focused == true)//الحسابات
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
                    // Lookup for the txtRDescounID / txtRDescounName pair.
                    try
                    {
                        if (txtRDescounID.Focused == true)//الحسابات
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
                    // Lookup for the txtCostID / txtCostName pair, separate from the cost centre
                    // fields passed to ApplyCostSearch.
                    try
                    {
                        if (txtCostID.Focused == true)//الحسابات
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
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtCostID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtCostID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtCostName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    // Lookup for the txtStockID / txtStockName pair.
                    try
                    {
                        if (txtStockID.Focused == true)//الحسابات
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
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtStockID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtStockID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtStockName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    // Lookup for the txtComissionID / txtComissionName pair.
                    try
                    {
                        if (txtComissionID.Focused == true)//الحسابات
                        {
                            if (rec.Search_acc_name(txtComissionID.Text).Rows.Count == 1 && txtComissionID.Text != string.Empty)
                            {
                                txtComissionName.Text = rec.Search_acc_name(txtComissionID.Text).Rows[0][1].ToString();
                                txtComissionID.Text = rec.Search_acc_name(txtComissionID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtComissionID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtComissionName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtComissionName.Clear();
                                        txtComissionID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtComissionName.Clear();
                                    txtComissionID.Clear();
                                }
                            }
                            else
                            {

                                if (txtComissionID.Text != string.Empty)
                                {
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtComissionID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtComissionID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtComissionName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    // Lookup for the txtSalesmanID / txtSalesmanName pair, the last account block.
                    try
                    {
                        if (txtSalesmanID.Focused == true)//الحسابات
                        {
                            if (rec.Search_acc_name(txtSalesmanID.Text).Rows.Count == 1 && txtSalesmanID.Text != string.Empty)
                            {
                                txtSalesmanName.Text = rec.Search_acc_name(txtSalesmanID.Text).Rows[0][1].ToString();
                                txtSalesmanID.Text = rec.Search_acc_name(txtSalesmanID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtSalesmanID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtSalesmanName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtSalesmanName.Clear();
                                        txtSalesmanID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtSalesmanName.Clear();
                                    txtSalesmanID.Clear();
                                }
                            }
                            else
                            {

                                if (txtSalesmanID.Text != string.Empty)
                                {
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalesmanID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtSalesmanID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtSalesmanName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                // After any lookup, Enter acts as Tab on tab 0 unless the voucher grid has focus.
                // Inside the grid the key is only suppressed, so the grid's own Enter handling
                // does not run.
                if (tabControl1.SelectedIndex == 0)
                {
                    if (e.KeyData == Keys.Return && DGV_voucher.Focused == false)
                    {
                        // GetNextControl follows the tab order forward from the active control.
                        // The null-conditional call makes Enter do nothing extra when no next
                        // control exists.
                        this.GetNextControl(this.ActiveControl, true)?.Focus();
                        // Suppressing the key stops it from reaching the control that had focus,
                        // so a textbox does not also handle the same Enter.
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == Keys.Return && DGV_voucher.Focused == true) e.SuppressKeyPress = true;
                }
                // Tab 4 gets the same Enter-as-Tab rule, with dataGridView1 as the grid that keeps
                // Enter.
                if (tabControl1.SelectedIndex == 4)
                {
                    if (e.KeyData == Keys.Return && dataGridView1.Focused == false)
                    {
                        this.GetNextControl(this.ActiveControl, true)?.Focus();
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == Keys.Return && dataGridView1.Focused == true) e.SuppressKeyPress = true;
                }
            }
            // Compared with KeyData, so only exactly Ctrl+D duplicates the voucher; Ctrl+Shift+D
            // does not match. The checks below use KeyCode and ignore modifiers, so Shift+F8 also
            // saves.
            if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            // Escape goes through btnExit, so any closing passes through
            // frmSalesVoucher_FormClosing and its unsaved-changes prompt.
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
            // The arrow keys move between vouchers whatever control has focus, but only while the
            // matching navigation button is enabled. A disabled btnNext makes Right a normal key.
            if (e.KeyCode == Keys.Right && btnNext.Enabled == true)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled == true)
            {
                btnBack.PerformClick();
            }
            // Parsed as (Left and edit == 0) or (Right and edit == 0), since && binds tighter than
            // ||. Outside edit mode the arrows are marked handled, so the focused control does not
            // also move its caret or cell.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0) e.Handled = true;
        }
        /// <summary>
        /// Opens a new store picker each time. A pick with select == 1 writes the first cell of the
        /// current row into the button's text, which is where the chosen store is kept.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor f = new frmStor();
            f.ShowDialog();
            if (f.select == 1) btnStor.Text = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }
        /// <summary>
        /// Sets doc before showing, so the attachment dialog opens on the current voucher's
        /// document number; the label text is built from that same number.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            f.ShowDialog();
        }
        /// <summary>
        /// On leaving the account ID, the highlight is reset to white and an ID with no matching
        /// account is cleared with its name. Partial text that matches one or more rows is kept as
        /// typed.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = Color.White;

            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)//الحسابات
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }
        /// <summary>
        /// Recursive, lazily evaluated search for controls of exactly the given type. GetType() ==
        /// type excludes subclasses, and the starting control itself is never returned. Each level
        /// yields its descendants' matches before its own direct children; for a form holding a
        /// panel with a TextBox, the nested TextBox comes before the panel, which is then filtered
        /// out.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        /// <summary>
        /// Runs only when brunchInv is true; otherwise the form closes with no prompt and frm is
        /// left as it was. set_optons runs before the prompt, so it runs even if the close is then
        /// cancelled.
        /// </summary>
        private void frmSalesVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (brunchInv != true) return;
            set_optons();
            if (edit == 1)
            {
                // The unsaved-changes prompt appears only when edit == 1; any other edit value
                // closes at once.
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // edit is reset before the answer is read. Any answer other than select == 1
                // cancels the close and keeps the voucher in edit mode.
                edit = 0;
                if (frmTowBtn.get_TowBtn.select != 1) { e.Cancel = true; edit = 1; }
                else edit = 0;
            }
            // frm is cleared only on this path, after any prompt, and only when the close goes on:
            // a cancelled close keeps the open invoice as the shared one.
            if (!e.Cancel) frm = null;
        }
        /// <summary>
        /// Renumbers the current sales book in three guards and one confirmation. Read-only users,
        /// a blank document name and a non-empty recycle bin each stop it with a message before
        /// anything changes.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)//اعادة تسلسل الدفتر
        {

            // Column 4 of the user's admin row is parsed with Convert.ToBoolean, and true means
            // read-only. Text other than a boolean throws, and nothing here catches it.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Whitespace-only names count as blank because of Trim; focus returns to the field for
            // correction.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
                return;
            }
            set_optons();
            // The start number is converted before the recycle check, so a non-numeric txtStartNo
            // throws here, uncaught. A start of 100 gives FirstNo 99, the value passed to
            // sort_sales_no.
            int FirstNo = Convert.ToInt32(txtStartNo.Text) - 1;
            // Any row returned by book.recycle() blocks renumbering.
            if (book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return; 
            }

            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟\nRenumber the book in ascending sequence and rename the document corresponding to the serial number";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            // Only select == 1 renumbers book txtBookNo. Afterwards the success message shows and
            // btnReload is clicked, so the form reloads with the new numbers.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                acc.sort_sales_no(Convert.ToInt32(txtBookNo.Text), FirstNo);
                frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
                btnReload.PerformClick();
            }
        }
        /// <summary>
        /// Checks the sequence of the current book and always reports a result, except on the early
        /// returns: no rows in dt, no rows from chck_sales_sort, or an empty first cell. Each of
        /// these exits without a message.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)// فحص تسلسل القيود
        {
            if (dt.Rows.Count == 0) return;
            int Chk = 0;
            // chck_sales_sort is re-queried on each use, up to four calls per click; the || stops
            // after the first call when it returns no rows.
            if (acc.chck_sales_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_sales_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty) return;
            // The first two cells are compared as Int64. For example, 120 and 118 set Chk to 1 and
            // show the red message, while 120 and 120 keep Chk at 0. A non-numeric cell throws
            // here, uncaught.
            if (Convert.ToInt64(acc.chck_sales_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_sales_sort(txtBookNo.Text).Rows[0][1].ToString())) Chk = 1;
            // Chk is only 0 or 1, so exactly one of the two messages is shown.
            if (Chk == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (Chk == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
    }
}
