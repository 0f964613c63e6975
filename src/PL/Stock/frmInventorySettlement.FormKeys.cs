/*
 * Runs the stock settlement voucher screen's book selection, Enter-key lookups and shortcut keys,
 * closing and cancel-edit handling, grid cell cleanup after a cell is left, and copying the shown
 * voucher into a new one. Choosing a book puts its number in txtBookNo and reloads that book's
 * vouchers into the shared dt table; the position and txtPosition fields and the navigation
 * buttons are then set from dt's row count. The edit flag (1 while a voucher is being changed)
 * decides whether closing asks for confirmation, whether Exit discards changes instead of closing,
 * whether grid numbers are reformatted and whether arrow keys pass through. Shortcut keys call
 * PerformClick on the toolbar buttons, so a disabled button also blocks its shortcut.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using Aladdin.HASP;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using System.Data.Common;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    public partial class frmInventorySettlement : Form
    {
        /// <summary>
        /// Opens the book picker. If the user confirms a book and passes that book's password
        /// check, the form loads the book and moves to its last voucher. The block at the end sets
        /// the action buttons from dt's row count whenever the method gets that far, even if the
        /// picker was cancelled.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmInventorySettlementBook f = new frmInventorySettlementBook();

            // This stores and saves the book number that was on screen before the picker opens,
            // not the book about to be picked.
            Settings.Default.InventorySettlement = txtBookNo.Text;
            Settings.Default.Save();
            f.ShowDialog();
            // A select value of 1 means a row was confirmed. Any other value leaves the current
            // book fields as they are.
            if (f.select == 1)
            {
                try
                {
                    // Cell 0 of the picked row is the book number. A failed password check returns
                    // at once, so neither the positioning nor the button updates below run.
                    if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "StockAdj"))
                    {
                        return;
                    }

                    // Cells 0, 1 and 2 of the picker row supply the book number, the book name and
                    // the starting voucher number. Several other methods read these text boxes
                    // later.
                    txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;
                    // dt must be reloaded before the positioning block below, because that block
                    // takes the last position and the button states from dt.Rows.Count.
                    dt = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }

                catch
                {
                    // Any exception in the load above lands here, for example when the picker has
                    // no current row or the book number will not convert to an integer. The code
                    // shows the message, shows the picker again without reading its result, and
                    // then disables the buttons that need a loaded book.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    f.ShowDialog();

                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;
                }
            }

            // Moves to the last voucher of the book. position is zero-based and txtPosition is
            // one-based: with 5 rows, position becomes 4 and txtPosition shows "5". With 0 rows,
            // position becomes -1 and txtPosition is raised from "0" to "1".
            try
            {
                if (f.select == 1)
                {

                    // The four navigation buttons are turned off first and then turned back on
                    // only where the position allows.
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;

                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;

                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;

                    // Next and Last turn on only when the one-based position is below the row
                    // count. On the last voucher (5 of 5) they stay off. Back and First turn on
                    // only when the position is above 1, so a book with a single voucher leaves
                    // all four off.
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


                    // Loads the voucher at the new position. Any error in this block is swallowed.
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
            }
            catch { }


            // The final button state depends only on whether the book holds any vouchers. An empty
            // book also resets the screen to a blank, unposted voucher with cleared account and
            // remark fields.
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
                // Two blank rows are added so the empty grid opens with entry lines. call_balance
                // recalculates before the grid is rebound to dt1.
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
        /// <summary>
        /// Works only while CostID has focus. When the typed text matches exactly one cost centre,
        /// both boxes are filled from that row. Otherwise the shared cost-centre search dialog
        /// opens with the text filled in, and this also happens when the box is empty, because the
        /// else branch does not test for empty text.
        /// </summary>
        private void ApplyCostSearch(System.Windows.Forms.TextBox CostID, System.Windows.Forms.TextBox CostName)
        {
            if (CostID.Focused)
            {
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && CostID.Text != string.Empty)
                {

                    // Runs the search three times. The second and third runs use the code just
                    // written back into the box, so the name comes from the normalised code.
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {
                    // frmSearchCoast.get_Coast is a shared instance, so mode and txtSearch must be
                    // set before each ShowDialog. A select value of 1 means the user chose a row,
                    // and cells 0 and 1 of that row give the code and name.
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
        /// On Enter, runs the lookup for whichever code box has focus: the cost centre box or one
        /// of seven account boxes. WinForms gives focus to one control at a time, so at most one
        /// lookup acts per keypress. Each account block has its own catch, so a failed lookup still
        /// lets the focus move below run. Other keys are mapped to toolbar buttons.
        /// </summary>
        private void frmStorOut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);
                try
                {
                    if (txtAccID.Focused)
                    {
                        // A single exact match fills the name from column 1, then replaces the
                        // typed text with the code in column 0. The account must then have the
                        // detail-account type in column 2 of searach_acc_by_ID. Any other type
                        // shows an error and clears both boxes, and a lookup that returns no rows
                        // throws and also clears them, silently.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                }
                            }
                            catch { txtAccName.Clear(); txtAccID.Clear(); }

                        }
                        else
                        {
                            // An empty account box does not open the search dialog, so Enter on an
                            // empty box only moves focus on. A pick from the shared
                            // frmAccNameSearch dialog fills the code and name from cells 0 and 1.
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
                    // Same lookup, type check and dialog fallback as the first account box, for
                    // the txtAccID1 and txtAccName1 pair.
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
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName1.Clear();
                                    txtAccID1.Clear();
                                }
                            }
                            catch { txtAccName1.Clear(); txtAccID1.Clear(); }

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
                try
                {
                    // Same lookup pattern; this code box is paired with txtAccName2 for the name.
                    if (txtAccIDGoods.Focused)
                    {
                        if (rec.Search_acc_name(txtAccIDGoods.Text).Rows.Count == 1 && txtAccIDGoods.Text != string.Empty)
                        {
                            txtAccName2.Text = rec.Search_acc_name(txtAccIDGoods.Text).Rows[0][1].ToString();
                            txtAccIDGoods.Text = rec.Search_acc_name(txtAccIDGoods.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccIDGoods.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName2.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName2.Clear();
                                    txtAccIDGoods.Clear();
                                }
                            }
                            catch { txtAccName2.Clear(); txtAccIDGoods.Clear(); }

                        }
                        else
                        {
                            if (txtAccIDGoods.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccIDGoods.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccIDGoods.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName2.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // Same lookup pattern; this code box is paired with txtAccName3.
                    if (txtAccIDAjez.Focused)
                    {
                        if (rec.Search_acc_name(txtAccIDAjez.Text).Rows.Count == 1 && txtAccIDAjez.Text != string.Empty)
                        {
                            txtAccName3.Text = rec.Search_acc_name(txtAccIDAjez.Text).Rows[0][1].ToString();
                            txtAccIDAjez.Text = rec.Search_acc_name(txtAccIDAjez.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccIDAjez.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName3.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName3.Clear();
                                    txtAccIDAjez.Clear();
                                }
                            }
                            catch { txtAccName3.Clear(); txtAccIDAjez.Clear(); }

                        }
                        else
                        {
                            if (txtAccIDAjez.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccIDAjez.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccIDAjez.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName3.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // Same lookup pattern for the txtAccID4 and txtAccName4 pair.
                    if (txtAccID4.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID4.Text).Rows.Count == 1 && txtAccID4.Text != string.Empty)
                        {
                            txtAccName4.Text = rec.Search_acc_name(txtAccID4.Text).Rows[0][1].ToString();
                            txtAccID4.Text = rec.Search_acc_name(txtAccID4.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID4.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName4.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName4.Clear();
                                    txtAccID4.Clear();
                                }
                            }
                            catch { txtAccName4.Clear(); txtAccID4.Clear(); }

                        }
                        else
                        {
                            if (txtAccID4.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID4.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID4.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName4.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    // Same lookup pattern; this code box is paired with txtAccName5.
                    if (txtAccIDTalef.Focused)
                    {
                        if (rec.Search_acc_name(txtAccIDTalef.Text).Rows.Count == 1 && txtAccIDTalef.Text != string.Empty)
                        {
                            txtAccName5.Text = rec.Search_acc_name(txtAccIDTalef.Text).Rows[0][1].ToString();
                            txtAccIDTalef.Text = rec.Search_acc_name(txtAccIDTalef.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccIDTalef.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName5.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName5.Clear();
                                    txtAccIDTalef.Clear();
                                }
                            }
                            catch { txtAccName5.Clear(); txtAccIDTalef.Clear(); }

                        }
                        else
                        {
                            if (txtAccIDTalef.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccIDTalef.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccIDTalef.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName5.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // Same lookup pattern for the txtAccID6 and txtAccName6 pair.
                    if (txtAccID6.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID6.Text).Rows.Count == 1 && txtAccID6.Text != string.Empty)
                        {
                            txtAccName6.Text = rec.Search_acc_name(txtAccID6.Text).Rows[0][1].ToString();
                            txtAccID6.Text = rec.Search_acc_name(txtAccID6.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID6.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName6.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName6.Clear();
                                    txtAccID6.Clear();
                                }
                            }
                            catch { txtAccName6.Clear(); txtAccID6.Clear(); }

                        }
                        else
                        {
                            if (txtAccID6.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID6.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID6.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName6.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                // After the lookups, Enter moves focus to the next control in tab order, and
                // SuppressKeyPress keeps the key from also reaching the control that had focus.
                // The null-conditional call allows for there being no next control.
                if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                {
                    GetNextControl(ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                // In the voucher grid, Enter is suppressed and focus does not move.
                if (e.KeyData == Keys.Return && DGV_voucher.Focused)
                    e.SuppressKeyPress = true;
            }
            // Ctrl+D is compared against the whole KeyData, so it fires only with exactly Control
            // held. The function keys and Escape below compare KeyCode, so modifier keys do not
            // stop them. PerformClick does nothing on a disabled button, so each shortcut follows
            // its button's enabled state.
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
            // Right runs Next and Left runs Back, but only while those buttons are enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // && binds tighter than ||, so this reads (Left and edit 0) or (Right and edit 0).
            // Outside edit mode the arrow keys are marked handled, so navigating does not also
            // move the caret or the grid selection. In edit mode the arrows keep their normal
            // behaviour.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;

        }

        /// <summary>
        /// set_optons runs first, so options are saved even when the close is then cancelled. With
        /// unsaved edits, any answer other than select 1 cancels the close. A confirmed close sets
        /// edit back to 0.
        /// </summary>
        private void frmStorOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        /// <summary>
        /// Resizes the grid columns each time the form gains focus.
        /// </summary>
        private void frmStorOut_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// DoEvents lets pending window messages run before the data loads. When permission "31"
        /// has a false flag in column 5, tabPage3 is moved into a new TabControl that is never
        /// shown. A control can have only one parent, so this takes the tab out of tabControl1.
        /// Convert.ToBoolean throws if that column holds anything other than a boolean string.
        /// </summary>
        private void frmStorOut_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            auto_size_col(DGV_voucher, 0);
            dateTextValidate(dtpDate);
            load1();
            TabControl t = new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("31").Rows[0][5].ToString()))
            {
                tabPage3.Parent = t;
                tabControl1.Refresh();
            }

        }

        /// <summary>
        /// Treats the all-zero placeholder date or an empty text as unset and puts the current date
        /// and time in its place. The non-short-circuit | evaluates both comparisons.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// With no pending edits this closes the form. With pending edits, confirming does not
        /// close: it reloads dt, shows the stored voucher again at the current position and leaves
        /// edit mode. Declining keeps the edits on screen.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    // The Next and Last states are set by the two checks below. Example with 5
                    // rows: txtPosition 5 gives position 4; 5 < 4 is false, so Next turns off, and
                    // 5 > 4 is true, so the second block is skipped and Next stays off. With
                    // txtPosition 3, the first check is skipped and 3 > 4 is false, so Next turns
                    // on.
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (!(Convert.ToInt32(txtPosition.Text) > dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    edit = 0;
                }
                else
                {
                }
            }
            else
                Close();
        }

        /// <summary>
        /// Runs when a cell of DGV_voucher is left. EndEdit commits the typed text so the checks
        /// below read the stored value. Non-numeric text is cleared, numbers are reformatted only
        /// in edit mode, cell styles are reset, an unknown item code clears its row, and totals are
        /// recalculated last so they see the cleaned values.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            DGV_voucher.EndEdit();
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            try
            {
                //زوال لون المتسلسل الحالي
                if (col != 0)
                {
                    DataGridViewColumn newColumn = DGV_voucher.Columns[col];
                    newColumn.HeaderCell.Style.BackColor = System.Drawing.SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    newColumn.HeaderCell.Style.ForeColor = System.Drawing.Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = System.Drawing.Color.Black;
                }

                // Columns 4, 5, 7 and 8 must parse as decimals, or they are blanked. These checks
                // run before formatting, so Decimal_Point sees only numbers or blanks in those
                // columns.
                chk_numiric(5);
                chk_numiric(4);
                chk_numiric(7);
                chk_numiric(8);
                if (edit == 1)
                {
                    // Each pair gives a grid column and the Point_DT column that holds its
                    // decimal-places setting. Grid columns 4, 7, 10, 11, 16 and 17 read Point_DT
                    // column 19, and the rest read column 18.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 18);
                    Decimal_Point(6, 18);
                    Decimal_Point(7, 19);
                    Decimal_Point(8, 18);
                    Decimal_Point(9, 18);
                    Decimal_Point(10, 19);
                    Decimal_Point(11, 19);
                    Decimal_Point(12, 18);
                    Decimal_Point(13, 18);
                    Decimal_Point(16, 19);
                    Decimal_Point(17, 19);

                }

            }
            catch { }
            // Clears every cell's own style in the whole grid, so the cost of each cell leave
            // grows with rows times columns.
            for (int j = 0; j < DGV_voucher.RowCount; j++)
            {
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (DGV_voucher.Rows[j].Cells[i].HasStyle)
                    {
                        DGV_voucher.Rows[j].Cells[i].Style = null;
                    }
                }
            }
            // Single quotes are doubled so a code containing one does not break the DataTable
            // filter expression; for example, A'1 is searched as 'A''1'. When no product card
            // matches, including an empty code, cells 1 to 3 of the row are blanked.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }

            call_balance();


        }
        /// <summary>
        /// decimal.TryParse uses number style with thousands separators allowed, so values already
        /// formatted with grouping, such as "1,234.50", still parse and are kept. Text such as
        /// "12a" or an empty cell fails and is set to an empty string.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal value;
            bool result = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out value);
            if (!result)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";

        }
        /// <summary>
        /// Builds a custom format from the string in Point_DT row 0 at the given column, placed
        /// after "0.". For example, if that cell held "00", the format would be {0:#,0.00} and
        /// 1234.5 would be stored as "1,234.50". The cell then holds text, not a number.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal value;
            bool result = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out value);
            if (result)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Copies the shown voucher into a new one in a book the user picks. The user must pass
        /// permission "31" and must not be marked read-only in column 4 of chech_admin_user.
        /// Cancelling the picker or failing the book password returns before edit mode starts.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("31", 2)) return;
            set_optons();
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    frmInventorySettlementBook f = new frmInventorySettlementBook();
                    f.ShowDialog();
                    try
                    {
                        if (f.select == 1)
                        {
                            if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "StockAdj"))
                            {
                                return;
                            }
                            txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            read_option();
                            read_col_option();
                        }
                    }
                    catch { }
                    // Errors in the book load above are swallowed, so a confirmed pick continues
                    // here even if the load failed.
                    if (f.select == 0) return;
                    edit = 1;
                    // Column 12 of the owner settings decides whether the copy gets today's date
                    // or keeps the date it had on screen.
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                        dtpDate.Value = DateTime.Now;
                    printed = false;
                    write();
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    // The order matters: the internal ID and entry number must be set before
                    // txtDoc is built from them, and both are needed before
                    // add_InventorySettlement_no inserts the voucher header.
                    txtLastIntID.Text = acc.get_last_InventorySettlement_ID().Rows[0][0].ToString();
                    // When the next-number query returns 1, the book's starting number is used;
                    // any other value is used as it is. When documents restart from one,
                    // Einvoice.LastDocSerial replaces the result for the new internal ID.
                    if (Convert.ToInt32(acc.get_InventorySettlementNo_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_InventorySettlementNo_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else
                        txtEntNo.Text = txtStartNo.Text;
                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    acc.add_InventorySettlement_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                    enable_btn();
                    call_balance();
                    try
                    {
                        // The new voucher counts as the last in its book, so its position is the
                        // book's voucher count after the insert, or "1" if that query fails.
                        // Navigation stays disabled while the copy is being edited.
                        txtPosition.Text = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();

                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
                    txtPosition.Enabled = false;
                    btnNext.Enabled = false;
                    btnBack.Enabled = false;
                    // The attachment navigator is bound to the new document name only while its
                    // tab is visible.
                    if (tabControl2.Visible)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }
    }
}
