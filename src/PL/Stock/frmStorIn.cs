/*
 * Manages the line-item grid DGV_voucher of a voucher form. The grid's rows come from the
 * DataTable dt1, and most commands act only while the shared edit flag equals 1. Buttons,
 * context-menu items and keyboard shortcuts add, insert, delete, duplicate and reorder rows, and
 * treat the grid's last row as a blank entry row that must survive. Cell events run the product
 * workflow: double-clicks open pickers for product, unit, price, date and serial, and ending or
 * leaving a cell does several things. It blanks non-numeric entries, drops product codes not found
 * in frmMain's product table, recalculates unit columns through str.FNgetPrdUnits and reformats
 * decimals with the precision held in Point_DT. Return in the header boxes resolves cost-center
 * and account codes through lookup dialogs, and function keys forward to the form's toolbar
 * buttons, with call_balance run after many row changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
namespace ALTENIX.PL.Stock
{
    public partial class frmStorIn : Form
    {

        #region Grid
        /// <summary>
        /// Appends an empty row to dt1, rebinds the grid and puts the cursor on column 1 of the new
        /// row. Rows.Count - 2 is used because the last grid row is treated throughout this code as
        /// the blank entry row, so the new table row sits just above it. Nothing happens unless
        /// edit is 1.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            //--------------- اضافة سطر جديد   ---------------------------//
            if (edit == 1)
            {
                DataRow newDataRow = dt1.NewRow();

                dt1.Rows.Add(newDataRow);
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Deletes the selected rows after a yes/no prompt, skipping the last grid row so the blank
        /// entry row always remains. A grid holding only that row returns at once. This handler
        /// does not check edit, and any exception from removal is swallowed.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows.Count == 1)
                return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // frmTowBtn is a shared instance; a select value of 0 means the user declined.
            if (frmTowBtn.get_TowBtn.select == 0)
                return;
            try
            {
                foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                {
                    if (r.Index != DGV_voucher.Rows.Count - 1)
                        DGV_voucher.Rows.Remove(r);
                }
                row_num(DGV_voucher);
            }
            catch { }
        }

        /// <summary>
        /// Copies into the current cell the nearest non-empty value above it in the same column.
        /// Each loop pass moves x up only while row x - 1 is blank in column y, so x stops at the
        /// first filled row. Example: current row 5, rows 4 and 3 blank, row 2 holds "A": x goes 5,
        /// 4, 3 and row 2's "A" is copied. Reaching the top makes Rows[-1] throw, which the empty
        /// catch hides.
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
                        if (DGV_voucher.Rows[x - 1].Cells[y].Value.ToString() == string.Empty)
                            x--;
                    DGV_voucher.CurrentRow.Cells[y].Value = DGV_voucher.Rows[x - 1].Cells[y].Value;
                    // For column 1, column 2 is copied as well, so the pair of values in columns 1
                    // and 2 comes from the same source row.
                    if (y == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[y].Value = DGV_voucher.Rows[x - 1].Cells[y].Value;
                        DGV_voucher.CurrentRow.Cells[y + 1].Value = DGV_voucher.Rows[x - 1].Cells[y + 1].Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the current cell's value into column y of every row below it, while edit is 1.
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
            catch { }
        }

        /// <summary>
        /// Inserts a blank line at the cursor by adding a row to the end of dt1 and shifting values
        /// down one row at a time from the bottom, copying each cell's FormattedValue as text.
        /// Example: after the add RowCount is 6 and the current row is 2, so rows 5←4, 4←3 and 3←2
        /// are copied. Columns 1 onward of row 2 are then blanked, and column 0 keeps its value.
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
                    for (int y = 0; y < DGV_voucher.Columns.Count; y++)
                    {
                        DGV_voucher.Rows[i].Cells[y].Value = DGV_voucher.Rows[i - 1].Cells[y].FormattedValue.ToString();
                    }
                }
                for (int z = 1; z < DGV_voucher.Columns.Count; z++)
                {
                    DGV_voucher.Rows[x].Cells[z].Value = string.Empty;
                }
                row_num(DGV_voucher);
            }
        }

        /// <summary>
        /// The try also covers row_up throwing when no row is selected. row_num runs even when edit
        /// is 0.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(DGV_voucher);
            }
            catch { }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }
        /// <summary>
        /// نقل السطر إلى الأعلى
        /// </summary>
        private void row_up()
        {
            // Swaps every column value of the first selected row with the row above it, then moves
            // the selection up with it, so repeated clicks keep moving the same line. Row 0 has
            // nothing above and is left alone.
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                // store up values in temp
                int x = 0;
                object temp;
                for (; x < DGV_voucher.Columns.Count; x++)
                {
                    temp = DGV_voucher[x, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[x, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[x, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[x, DGV_voucher.SelectedRows[0].Index - 1].Value = temp;
                }

                // c is read before ClearSelection, because SelectedRows is empty afterwards.
                int c = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[c - 1].Selected = true;
            }
        }

        private void row_down()
        {
            // Rows.Count - 2 is the last data row. Moving it down would swap it with the blank
            // entry row, so it is excluded.
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                // store down values in temp
                int x = 0;
                object temp;
                for (; x < DGV_voucher.Columns.Count; x++)
                {
                    temp = DGV_voucher[x, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[x, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[x, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[x, DGV_voucher.SelectedRows[0].Index + 1].Value = temp;
                }

                int c = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[c + 1].Selected = true;
            }
        }

        /// <summary>
        /// تنسيق الأرقام العشرية
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            // EndEdit commits a value still being typed before it is read. This is the same as
            // Decimal_Point but for an explicit row instead of the current one, so it can format
            // rows filled in a batch.
            DGV_voucher.EndEdit();
            decimal num;
            bool isOk = decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out num);
            if (isOk)
            {
                // The text in Point_DT row 0, column col, is placed after "0." in the format
                // string. If it holds "00", then "{0:#,0.00}" turns 1234.5 into "1,234.50", with
                // the group separator depending on culture. Cells that do not parse as decimals
                // are left unchanged.
                DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
            }
        }

        /// <summary>
        /// Adds the products ticked in frmLoadStockGrp as new lines. It first removes rows that
        /// have no code in column 1, except the last row. It then makes sure dt1 has at least two
        /// rows and that the second-to-last grid row is empty, and fills from that row downward.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int rowno = 0;
            frmLoadStockGrp frm = new frmLoadStockGrp();
            frm.ShowDialog();
            if (frm.select != 1)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Selection is cleared and then set only on blank-code rows, so the removal loop below
            // sees just those rows.
            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                r.Selected = false;
            }
            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                if (r.Cells[1].FormattedValue.ToString() == string.Empty)
                    r.Selected = true;
            }
            foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
            {
                if (r.Index != DGV_voucher.Rows.Count - 1)
                    DGV_voucher.Rows.Remove(r);
            }
            // At least two rows are needed because rowno = Rows.Count - 2 must be a valid index.
            while (dt1.Rows.Count < 2)
                dt1.Rows.Add();
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();
            rowno = DGV_voucher.Rows.Count - 2;
            for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
            {
                // Column 0 of the picker holds a check value. Only ticked rows are copied, each
                // with quantity "1" in column 4 and unit index 1.
                if (Convert.ToBoolean(frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[rowno][1] = frm.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt1.Rows[rowno][2] = frm.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                    dt1.Rows[rowno][4] = "1";
                    // dt1.Rows[rowno] is written and then DGV_voucher.Rows[rowno] is read, so the
                    // grid row and the table row at one index must be the same line.
                    str.FNgetPrdUnits(DGV_voucher.Rows[rowno].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[rowno].Cells[4].FormattedValue.ToString(), DGV_voucher, rowno, 3, 4, 5, 6, 1);
                    // cmbDefultPrice index 0 means no default price. Index n reads column n - 1 of
                    // the first row returned by get_Price_For_Multi_Units.
                    if (cmbDefultPrice.SelectedIndex != 0)
                        DGV_voucher.Rows[rowno].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[rowno].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    // Columns 4 to 6 use the precision in Point_DT column 19, and column 7 uses
                    // column 18.
                    Decimal_Point_AddGrp(4, 19, rowno);
                    Decimal_Point_AddGrp(5, 19, rowno);
                    Decimal_Point_AddGrp(6, 19, rowno);
                    Decimal_Point_AddGrp(7, 18, rowno);
                    rowno++;
                    // A fresh dt1 row is added after each product, so the next ticked product
                    // always has an empty row at rowno.
                    dt1.Rows.Add();
                }
            }
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }
        /// <summary>
        /// بطاقة الجرد
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            // Opens frmStockRecord for the product on the current line. It first checks column 59
            // of the user's menu-permission row, and if that is false it shows a message and opens
            // nothing.
            Gen g = new Gen();
            DataTable dtt = new DataTable();
            dtt = g.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dtt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء" + "\n" + "You do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmStockRecord frm = new frmStockRecord();
            try
            {
                frm.mode = 1;
                // Column 1 of the product lookup goes into txtPosition as text and, minus one,
                // into frm.position, so "5" gives 4. A blank or unknown code throws, and the empty
                // catch leaves the card unopened.
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// The context-menu items forward to the matching buttons with PerformClick, so menu and
        /// button share one code path, including its edit checks.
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
        #endregion
        #region "Key down Events"
        /// <summary>
        /// Resolves a cost-center code on Return, and only when CostID has focus. Exactly one match
        /// for a non-empty code fills both boxes directly. Otherwise, including when the box is
        /// empty, the shared frmSearchCoast dialog opens in mode 1 with the typed text. Its current
        /// row is copied back only when select is 1.
        /// </summary>
        private void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused)
            {
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && CostID.Text != string.Empty)
                {
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    // The name lookup runs on the code just written back into CostID, so the code
                    // from column 0 must find the same single record.
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {

                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = CostID.Text;
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        CostID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Handles Return and the function-key shortcuts for the whole form. Return first tries
        /// each code box that might have focus (the cost center, txtAccID and txtAccID1), then
        /// moves focus on.
        /// </summary>
        private void frmStorIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);

                try
                {
                    // A code matching exactly one account is kept only if searach_acc_by_ID
                    // reports the fixed detail-account type in column 2. Any other type shows a
                    // message and clears both boxes, and a failing lookup also clears them.
                    if (txtAccID.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                }
                            }
                            catch
                            {
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }

                        else
                        {
                            // With no single match and a non-empty code, the account search dialog
                            // opens in mode 1. An empty box is left as it is, unlike the
                            // cost-center case.
                            if (txtAccID.Text != string.Empty)
                            {
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                    txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }

                }
                catch { }
                try
                {
                    // Same resolution for the second account pair, txtAccID1 and txtAccName1.
                    if (txtAccID1.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != string.Empty)
                        {
                            txtAccName1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][1].ToString();
                            txtAccID1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID1.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName1.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName1.Clear();
                                    txtAccID1.Clear();
                                }
                            }
                            catch
                            {
                                txtAccName1.Clear();
                                txtAccID1.Clear();
                            }
                        }

                        else
                        {
                            if (txtAccID1.Text != string.Empty)
                            {
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                    txtAccID1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }
                }
                catch { }
                // Outside the grid, Return acts like Tab by focusing the next control in tab
                // order. Inside the grid the key press is only suppressed.
                if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && DGV_voucher.Focused)
                    e.SuppressKeyPress = true;
            }
            // Ctrl+D forwards to btnDuplicatVocher. F9, Escape and F6 to F10 forward to their
            // toolbar buttons.
            if (e.KeyData == (Keys.D | Keys.Control))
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
            // Right forwards to btnNext and Left to btnBack, but only while those buttons are
            // enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // When edit is 0, both arrow keys are marked handled after the navigation above has
            // run.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;

        }

        #endregion
        #region Load

        private void frmStorIn_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// set_optons runs on every close attempt, before the unsaved-changes prompt, so it also
        /// runs when the close is then cancelled. With edit 1, any answer other than 1 cancels the
        /// close, and answering 1 resets edit to 0.
        /// </summary>
        private void frmStorIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else edit = 0;
            }
        }

        /// <summary>
        /// DoEvents lets pending messages run before load. The date then gets today's value if it
        /// is blank, and tabPage3 is removed when column 5 of permission "21" is false.
        /// </summary>
        private void frmStorIn_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            load();
            dateTextValidate(dtpDate);
            TabControl controls = new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("21").Rows[0][5].ToString()))
            {
                // Reparenting the page to a TabControl that is never placed on the form takes it
                // out of tabControl1.
                tabPage3.Parent = controls;
                tabControl1.Refresh();
            }
        }

        /// <summary>
        /// Treats the text "00/00/0000" or an empty text as no date and sets the picker to the
        /// current date and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = System.DateTime.Now;
        }
        #endregion
        /// <summary>
        /// Clicking column 0 while editing switches to full-row selection. The delete and move
        /// commands read SelectedRows, and CellMouseClick needs this mode to show
        /// contextMenuStrip1. Any other column returns to RowHeaderSelect. A null CurrentCell
        /// throws into the catch and leaves cur at 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int cur = 0;
            try { cur = DGV_voucher.CurrentCell.ColumnIndex; }
            catch { }
            if (cur == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// Double-clicking opens a picker chosen by column: 1 product, 3 next unit, 7 price, 10
        /// date, 11 serial. Each requires edit 1 and is not offered on the last grid row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0)
                return;
            int rn = DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // An existing code is handed to frmPrdSearch through the PrdID application
                        // setting.
                        if (DGV_voucher.Rows[rn].Cells[1].FormattedValue.ToString() != string.Empty)
                            ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[rn].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Marking the cell dirty and calling EndEdit commits any open edit
                            // before the values are overwritten.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[rn].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rn].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // Quantity defaults to "1" when empty. Unit index 1 is then passed to
                            // FNgetPrdUnits, and the cursor moves to column 4.
                            if (DGV_voucher.Rows[rn].Cells[4].FormattedValue.ToString() == string.Empty)

                                DGV_voucher.Rows[rn].Cells[4].Value = "1";

                            str.FNgetPrdUnits(DGV_voucher.Rows[rn].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[rn].Cells[4].FormattedValue.ToString(), DGV_voucher, rn, 3, 4, 5, 6, 1);

                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[4, rn];
                        }
                    }
                    catch
                    { }
                }
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // FNgetUnitIndex fills UnitIndex and UnitRdb for the row's current unit, and
                    // the index is then advanced. UnitRdb 1 keeps the index, 2 or 4 cycle 1→2→1,
                    // and 3 or 5 cycle 1→2→3→1. Example: UnitRdb 3 with index 3 gives 4, which is
                    // over 3, so it wraps to 1.
                    str.FNgetUnitIndex(DGV_voucher.Rows[rn].Cells[3].Value.ToString(), DGV_voucher.Rows[rn].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1)
                        UnitIndex = UnitIndex + 1;
                    if (UnitRdb == 2 || UnitRdb == 4)
                    {
                        if (UnitIndex > 2)
                            UnitIndex = 1;
                    }
                    if (UnitRdb == 3 || UnitRdb == 5)
                    {
                        if (UnitIndex > 3)
                            UnitIndex = 1;
                    }
                    // The new unit index is passed with the current quantity from column 4.
                    // Columns 4 to 6 are then reformatted and the balance is recalculated.
                    str.FNgetPrdUnits(DGV_voucher.Rows[rn].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[rn].Cells[4].Value.ToString(), DGV_voucher, rn, 3, 4, 5, 6, 1);
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                // The price picker opens only when column 1 already holds a product code, which it
                // passes as PrdCode.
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
                if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    ALTENIX.PL.frmSelectDate frm = new ALTENIX.PL.frmSelectDate();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[10].Value = frm.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                if (e.ColumnIndex == 11 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSearchPrdSerial frm = new frmSearchPrdSerial();
                    frm.ShowDialog();
                    // Here select is a bool, unlike the int flags of the other dialogs. Column 2
                    // of the picker's current row is stored in column 11.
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
        /// Returns at once when edit is 0. For an edit in column 4, 5 or 6, the edited value is
        /// passed to FNgetPrdUnits with kind 1, 2 or 3, so editing column 5 gives kind 2. Other
        /// columns skip that call, but every edit runs row_num and call_balance.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;
            row_num(DGV_voucher);
            int c = DGV_voucher.CurrentCell.ColumnIndex;
            int r = DGV_voucher.CurrentCell.RowIndex;
            bool y;
            if (edit == 1)
            {
                switch (c)
                {
                    case 4: y = false; break;
                    case 5: y = false; break;
                    case 6: y = false; break;

                    default: y = true; break;
                }
            }
            else
                y = true;
            if (!y)
            {
                int kind = 0;

                if (c == 4)
                    kind = 1;
                if (c == 5)
                    kind = 2;
                if (c == 6)
                    kind = 3;


                str.FNgetUnitIndex(DGV_voucher.Rows[r].Cells[3].Value.ToString(), DGV_voucher.Rows[r].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                // chk_numiric blanks a non-numeric entry before its value is read for
                // FNgetPrdUnits.
                chk_numiric(c);

                str.FNgetPrdUnits(DGV_voucher.Rows[r].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[r].Cells[c].Value.ToString(), DGV_voucher, r, 3, 4, 5, 6, kind);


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
        /// While editing, highlights the entered cell and its column header; CellLeave restores the
        /// colours. Column 0 is not highlighted.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int c = DGV_voucher.CurrentCell.ColumnIndex;
            int r = DGV_voucher.CurrentCell.RowIndex;
            if (c != 0 && edit == 1)
            {
                DataGridViewColumn dgvc = DGV_voucher.Columns[c];
                dgvc.HeaderCell.Style.BackColor = Color.Orange;
                dgvc.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Copies each cell's value into its tooltip. A null value throws on ToString, and the
        /// empty catch leaves that tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// On leaving a cell, the handler works through these steps in order. It commits the edit
        /// and resets the highlight colours. While editing, it reformats columns 4 to 7. It then
        /// clears every cell style, blanks unknown product codes and non-numeric entries in columns
        /// 4 to 8, fills a default price, and calls call_balance.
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
                int cur = DGV_voucher.CurrentCell.ColumnIndex;
                int rn = DGV_voucher.CurrentCell.RowIndex;
                if (cur != 0)
                {
                    DataGridViewColumn dgvc = DGV_voucher.Columns[cur];
                    dgvc.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    dgvc.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    Decimal_Point(7, 18);
                }
            }
            catch { }

            // Every cell that has its own style gets Style set to null, which removes highlights
            // left behind. This walks every cell on each cell leave.
            for (int rowCount = 0; rowCount < DGV_voucher.RowCount; rowCount++)
            {
                for (int columnCount = 0; columnCount < DGV_voucher.ColumnCount; columnCount++)
                {
                    if (DGV_voucher.Rows[rowCount].Cells[columnCount].HasStyle)
                    {
                        DGV_voucher.Rows[rowCount].Cells[columnCount].Style = null;
                    }
                }
            }
            // The code in column 1 is looked up in frmMain.get_main.PrdCard through a Select
            // filter on the product-code column. With no matching row, columns 1 to 3 are cleared.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = " + "'" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = string.Empty;
                DGV_voucher.CurrentRow.Cells[2].Value = string.Empty;
                DGV_voucher.CurrentRow.Cells[3].Value = string.Empty;
            }
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            chk_numiric(8);

            if (edit == 1)
            {
                // A default price is filled only after leaving column 1 with a code present and
                // column 7 still empty, using the same cmbDefultPrice index rule as btnAddGroup.
                if (e.ColumnIndex == 1)
                {
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        if (DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty)
                        {
                            if (cmbDefultPrice.SelectedIndex != 0)
                            {
                                DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                        }
                    }
                }
            }
            call_balance();
        }

        /// <summary>
        /// Checks the text the cell shows: "12a" or an empty cell becomes "", while "3.5" is kept.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal num;
            bool isOk = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out num);
            if (!isOk)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Formats the current row's cell using the Point_DT precision rule described for
        /// Decimal_Point_AddGrp.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal num;
            bool isOk = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out num);
            if (isOk)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }


        /// <summary>
        /// A right-click on column 0 shows contextMenuStrip1 only in full-row mode while editing. A
        /// right-click on any other column shows contextMenuStrip2 whatever the edit state, unless
        /// the grid has no rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int cur = 0;
            try { cur = DGV_voucher.CurrentCell.ColumnIndex; }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && cur == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right && cur != 0)
            {
               contextMenuStrip2.Show(Control.MousePosition);
            }
        }

    }
}
