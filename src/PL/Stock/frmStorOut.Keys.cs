/*
 * Runs the keyboard and button handling of a store-out voucher form. On Enter, the field that has
 * focus (account, second account, cost centre or project) is resolved through a direct lookup or a
 * search dialog, and then focus moves on; function keys and arrows fire the toolbar buttons.
 * Leaving a grid cell cleans, formats and prices the item row and then calls call_balance. The
 * other handlers duplicate the voucher, manage attachments, renumber or check the book sequence,
 * bulk post, unpost or delete, and reload. They share the edit flag (1 while editing), txtBookNo,
 * txtDoc, Point_DT and the shared dialogs frmOK.get_Ok and frmTowBtn.get_TowBtn, whose select
 * field is read after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ALTENIX.BL;
using ALTENIX.PL;
using System.Data;
using ALTENIX.Properties;
using System.Linq;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorOut : Form
    {
     
            /// <summary>
            /// Enter first runs the lookup for whichever field has focus and then moves focus on.
            /// The other keys are mapped onto toolbar buttons, so each shortcut goes through the
            /// same permission checks as a mouse click.
            /// </summary>
            private void frmStorOut_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return)
                {

                    // The empty catch means any failed lookup leaves the typed text unchanged and
                    // still lets Enter move focus afterwards.
                    try
                    {
                        if (txtAccID.Focused)
                        {
                            // Only exactly one match is taken directly; zero or several matches go
                            // to the search dialog. The name is read using the typed text before
                            // the ID box is replaced with the matched row's code in column 0.
                            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != String.Empty)
                            {
                                txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                                txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                                try
                                {
                                    // Column 2 of the account record holds its type text, and only
                                    // the detail-account type is accepted; any other type shows a
                                    // red warning and clears both boxes.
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
                                    // If the type query returns no row, Rows[0] throws and both
                                    // boxes are cleared here, so an account whose type could not
                                    // be checked never stays filled in.
                                    txtAccName.Clear(); txtAccID.Clear();
                                }

                            }
                            else
                            {
                                // An empty box skips the search dialog, so Enter on a blank
                                // account field just moves to the next control.
                                if (txtAccID.Text != String.Empty)
                                {
                                    // The search form is one shared instance, so mode and search
                                    // text must be set before ShowDialog. Afterwards, select == 1
                                    // means a row was picked; its cells 0 and 1 hold the ID and
                                    // the name.
                                    Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                    Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtAccID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtAccName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    #region//Acc1
                    // Same resolution and detail-type check as above, applied to the second pair,
                    // txtAccID1 and txtAccName1.
                    try
                    {
                        if (txtAccID1.Focused)
                        {
                            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != String.Empty)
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
                                    txtAccName1.Clear(); txtAccID1.Clear();
                                }

                            }
                            else
                            {
                                if (txtAccID1.Text != String.Empty)
                                {
                                    Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                                    Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtAccID1.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtAccName1.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    #endregion
                    // The cost-centre block has no try/catch and, unlike the account blocks, opens
                    // the search dialog even when the box is empty.
                    if (txtCostID.Focused)
                    {
                        if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != String.Empty)
                        {

                            // The code box is replaced first, so the name on the next line is
                            // looked up again with the matched code rather than the typed text.
                            txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                            txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                        }
                        else
                        {
                            Account.frmSearchCoast.get_Coast.mode = 1;
                            Account.frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                            Account.frmSearchCoast.get_Coast.ShowDialog();
                            if (Account.frmSearchCoast.get_Coast.select == 1)
                            {
                                txtCostID.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtCostName.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                    // For a project, a single match writes column 0 into txtPrj; otherwise the
                    // dialog's prjName is used when select == 1.
                    if (txtPrj.Focused)
                    {
                        if (prj.get_all_prj_gen_search(txtPrj.Text).Rows.Count == 1 && txtPrj.Text != String.Empty)
                        {
                            txtPrj.Text = prj.get_all_prj_gen_search(txtPrj.Text).Rows[0][0].ToString();
                        }
                        else
                        {
                            ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = txtPrj.Text;
                            ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                            if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                            {
                                txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;

                            }
                        }


                    }
                    // Outside the grid, Enter acts like Tab. SuppressKeyPress also stops the key
                    // from reaching the focused control, so no default button or beep fires.
                    if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                    {

                        // GetNextControl can return null at the end of the tab order; the
                        // null-conditional call then does nothing instead of throwing.
                        this.GetNextControl(this.ActiveControl, true)?.Focus();
                        e.SuppressKeyPress = true;
                      
                           
                    }
                    // Inside the grid, Enter is swallowed so the grid does not move its current
                    // cell down a row on its own.
                    if (e.KeyData == Keys.Return && DGV_voucher.Focused) e.SuppressKeyPress = true;
            }
                // Ctrl+D is compared against the full KeyData, so Ctrl+Shift+D does not match. The
                // function keys below are compared on KeyCode only, so they fire with any modifier
                // held.
                if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();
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
                // Record navigation by arrow keys follows the enabled state of Next and Back, so
                // the arrows stop at the ends just as the buttons do.
                if (e.KeyCode == Keys.Right && btnNext.Enabled)
                {
                    btnNext.PerformClick();
                }
                if (e.KeyCode == Keys.Left && btnBack.Enabled)
                {
                    btnBack.PerformClick();
                }
            // Because && binds tighter than ||, this reads (Left and not editing) or (Right and
            // not editing). Arrow presses are marked handled only outside edit mode, so while
            // editing they still move the caret or the grid cell.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0) e.Handled = true;
        }
        /// <summary>
        /// set_optons runs on every close attempt, including ones that are then cancelled. While
        /// editing, any answer other than Yes (select != 1) cancels the close; Yes clears edit so
        /// the close goes ahead.
        /// </summary>
        private void frmStorOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;
                else edit = 0;
            }
        }
        /// <summary>
        /// Column widths are recomputed whenever the form gets focus, as well as on Shown.
        /// </summary>
        private void frmStorOut_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void frmStorOut_Shown(object sender, EventArgs e)
        {
            // DoEvents lets pending paint messages run so the form appears before the data loading
            // below.
            Application.DoEvents();
            auto_size_col(DGV_voucher, 0);
            dateTextValidate(dtpDate);
            load1();
            TabControl delTab = new TabControl();
            // Column 5 of the permission row for command "22" is parsed as a boolean. When it is
            // false, tabPage3 is hidden by moving it to a throwaway TabControl, because a
            // TabPage's Visible property does not remove its tab.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("22").Rows[0][5].ToString())) { tabPage3.Parent = delTab; tabControl1.Refresh(); }

        }
        /// <summary>
        /// Blank text or the all-zero placeholder date is replaced with the current date and time;
        /// any other text is left as is.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// While editing, Yes discards the changes by reloading the book's voucher list into dt,
        /// calling read() and resetting the navigation buttons. No does nothing. When not editing,
        /// the form closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {


            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    // txtPosition is one-based and position is zero-based. For example, text "3"
                    // gives position 2, which is greater than 0 and so enables Back and First.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                  
                    // With 5 rows and position text "3", 3 >= 4 is false and 3 <= 4 is true, so
                    // Next and Last end up enabled.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    { btnNext.Enabled = true; btnLastest.Enabled = true; }

                    // On the first record (text "1", position 0), Back and First are disabled
                    // again after the check above.
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    edit = 0;
                }
                else
                {
                }
            }
            else Close();
        }




        /// <summary>
        /// Leaving a cell commits the edit, resets the highlight colours and formats the decimal
        /// columns while editing. It then drops all cell styles, blanks unknown item codes, clears
        /// non-numeric amounts, fills a default price when leaving the item column, and finally
        /// recalculates the balance through call_balance.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Giving the grid focus while a cell editor is open moves focus off the editor before
            // EndEdit commits its value.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            DGV_voucher.EndEdit();

            try
            {
                int colindx = DGV_voucher.CurrentCell.ColumnIndex;
                int rowIndx = DGV_voucher.CurrentCell.RowIndex;
                // Column 0 is not recoloured; every other column gets its header and current cell
                // reset to the normal colours.
                if (colindx != 0)
                {

                    DataGridViewColumn col = DGV_voucher.Columns[colindx];
                    col.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    col.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    // The first argument is the grid column and the second is the column of
                    // Point_DT's first row that holds the decimal pattern: grid columns 4–6 use
                    // setting 19 and column 7 uses setting 18. This only runs while editing.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    Decimal_Point(7, 18);
                }
            }

            catch { }
            // Every cell that has its own style is reset to null, so each cell falls back to the
            // row and column defaults. This costs rows × columns checks on every cell leave.
            for (int r = 0; r < DGV_voucher.RowCount; r++)
            {
                for (int c = 0; c < DGV_voucher.ColumnCount; c++)
                {
                    if (DGV_voucher.Rows[r].Cells[c].HasStyle)
                    { DGV_voucher.Rows[r].Cells[c].Style = null; }
                }
            }
            // The item code in column 1 must match the code column of frmMain's PrdCard exactly.
            // Single quotes are doubled so the code can sit inside the filter literal; O'K becomes
            // 'O''K'. No match, including an empty code, blanks columns 1 to 3.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";

            }

            // These checks run after the formatting above. decimal.TryParse uses
            // NumberStyles.Number, which allows thousands separators, so "1,234.50" survives in
            // cultures that use a comma for grouping; text such as "abc" is blanked.
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            chk_numiric(8);
            // A default price is filled only while editing, when leaving column 1 with an item
            // set, column 7 empty and cmbDefultPrice not at index 0. The index minus one picks the
            // column of the price row; index 2 reads column 1.
            if(edit==1 && e.ColumnIndex==1)
            {
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty && cmbDefultPrice.SelectedIndex!=0)
                {
                
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(),1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                }
            }
            
            call_balance();
        }
        /// <summary>
        /// Commits the pending edit, then blanks the given cell of the current row if its formatted
        /// text is not a decimal under the current culture; an empty cell simply stays empty.
        /// </summary>
        private void chk_numiric(int cell)
        {
            decimal h;
            DGV_voucher.EndEdit();
            bool x = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out h);
            if (!x) DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// The pattern text from Point_DT is inserted after "0." in the format. If it held "00",
        /// the format would be "{0:#,0.00}" and 1234.5 would become "1,234.50". Cells that fail to
        /// parse are left untouched.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal b;
            bool s = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out b);
            if (s) DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Duplicating is blocked when UserCmdMsg("22", 2) returns true or when the read-only flag
        /// (column 4) is set. After confirmation, the non-simplified edition must pick a book and
        /// pass its password check. The copy then gets a new internal ID, entry number and document
        /// name, its header record is added, and it is left in edit mode at the end of the book.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("22", 2))return;
            set_optons();
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;

                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    #region
                    if (!gen.IsSimpyfiedEddition())
                    {
                        frmStorOutBook frm = new frmStorOutBook();
                        frm.ShowDialog();
                        try
                        {
                            if (frm.select == 1)
                            {
                                // A failed book-password check returns before edit mode is set or
                                // any record is written.
                                if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "StorOut"))

                                {
                                    return;
                                }
                                txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(); txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                                // Book settings and column settings are read again because the
                                // chosen book may differ from the one shown.
                                read_option(); read_col_option();
                            }
                        }
                        catch { }
                        // select == 0 means the book dialog was cancelled; this returns before any
                        // state changes, even if reading the selected row threw and was caught
                        // above.
                        if (frm.select == 0) return;
                    }
                    #endregion
                    edit = 1;
                // Column 12 of the owner settings decides whether the copy is dated today;
                // otherwise it keeps the displayed voucher's date.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                printed = false;
                write();
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                txtLastIntID.Text = acc.get_last_storOut_ID().Rows[0][0].ToString();
                // A returned number of 1 is treated as the book's first voucher, which takes the
                // book's start number instead. For example, start 100 with a result of 1 gives
                // 100, while a result of 57 gives 57.
                if (Convert.ToInt32(acc.get_storOut_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtEntNo.Text = acc.get_storOut_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else txtEntNo.Text = txtStartNo.Text;
                // When Einvoice.IsDocStartFromOne() is true, the entry number from
                // Einvoice.LastDocSerial replaces the book-based number above.
                if (Einvoice.IsDocStartFromOne()) txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                // The document name is the prefix, the book number, "/" and the entry number;
                // prefix "SO", book 2 and entry 15 give "SO2/15".
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                // The header record is written here with the not-posted status text, the "no" flag
                // and the new internal ID. Every Convert.ToInt32 here throws if its box is not an
                // integer.
                acc.add_storOut_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text),txtBookName.Text,txtStartNo.Text);
                enable_btn();
                call_balance();
                // The position becomes the number of vouchers in the book, which is the new last
                // one; if the query fails it falls back to "1". Next and Back stay disabled while
                // the copy is being edited.
                try { txtPosition.Text = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString(); }
                catch { txtPosition.Text = "1"; }
                txtPosition.Enabled = false;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                // The attachment panel is pointed at the new document name only while it is
                // visible.
                if (tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();

                }
                }
            }

        }
        /// <summary>
        /// Attaching is refused when the status label shows the frozen state. Otherwise the dialog
        /// is tied to the document name, the type "Storout" and the internal ID, and the panel is
        /// refreshed only if the dialog reports that an attachment was added.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
            frmAddAttachToVoucher attch = new frmAddAttachToVoucher();
                attch.Doc = txtDoc.Text;
                attch.Voucher = "Storout";
                attch.VoucherID = txtLastIntID.Text;
            attch.ShowDialog();
            if (tabControl2.Visible && attch.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            }

        }
        /// <summary>
        /// Opens a view of the attachments stored under the current document name.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher attch = new frmGetAttachVoucher();
            attch.doc = txtDoc.Text;
            attch.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text; ;
            attch.ShowDialog();
        }
        /// <summary>
        /// Renumbering requires no read-only flag, a non-blank document name, an empty recycle bin
        /// and a confirmation. The base passed is the start number minus one, so start 100 passes
        /// 99; btnReload then redisplays the renumbered book.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {
                set_optons();
                // The start number is converted before the recycle-bin check, so a non-integer
                // start number throws even when renumbering would be refused.
                int s = Convert.ToInt32(txtStartNo.Text) - 1;
                if (book.recycle().Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        acc.sort_storOut_no(Convert.ToInt32(txtBookNo.Text), s);
                        frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                        btnReload.PerformClick();
                    }
                }
            }

        }

        /// <summary>
        /// Nothing happens when dt is empty or the check returns no row or an empty first value.
        /// Otherwise columns 0 and 1 are compared as Int64: equal values report a sound sequence in
        /// black, different values report a broken one in red.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            int ret = 0;
            if (acc.chck_StorOut_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_StorOut_sort(txtBookNo.Text).Rows[0][0].ToString() == String.Empty) return;
            if (!(Convert.ToInt64(acc.chck_StorOut_sort(txtBookNo.Text).Rows[0][0].ToString()) == Convert.ToInt64(acc.chck_StorOut_sort(txtBookNo.Text).Rows[0][1].ToString())))
                ret = 1;

            if (ret == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            if (ret == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Bulk posting needs the read-only flag (column 4) to be false and the posting right
        /// (column 5) to be true, and the book must hold at least one voucher. The dialog is filled
        /// with the start number, the first column of the last row and the book number; select == 1
        /// then triggers update_all_balance and a reload.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            {

                DataTable EntriesIndex = new DataTable();
                EntriesIndex = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                if (EntriesIndex.Rows.Count == 0) return;
                ALTENIX.PL.frmPostEnt frm = new ALTENIX.PL.frmPostEnt();
                frm.lblFrom1.Text = txtStartNo.Text;
                // Rows are indexed from the end, so this is the first column of the book's last
                // voucher row.
                frm.lblEntCount.Text = EntriesIndex.Rows[EntriesIndex.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = "ترحيل جماعي لأوامر الاخراج";
                frm.voucher = "Storout"; frm.chkAll.Text = "ترحيل كامل الدفتر";
                frm.act = "post"; frm.ShowDialog();
                if (frm.select == 1) 
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Works like bulk posting, but checks the unpost right in column 3 and passes act "unpost"
        /// to the same dialog.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            {

                DataTable EntriesIndex = new DataTable();
                EntriesIndex = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                if (EntriesIndex.Rows.Count == 0) return;
                ALTENIX.PL.frmPostEnt frm = new ALTENIX.PL.frmPostEnt();
                frm.lblFrom1.Text = txtStartNo.Text;
                frm.lblEntCount.Text = EntriesIndex.Rows[EntriesIndex.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = "الغاء ترحيل جماعي لأوامر الاخراج";
                frm.voucher = "Storout"; frm.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                frm.act = "unpost";
                frm.ShowDialog();
                if (frm.select == 1) {
                    gen.update_all_balance();
                btnReload.PerformClick();}
            }
        }

        /// <summary>
        /// Bulk delete is gated by UserCmdMsg("22", 4) and the read-only flag only; no posting
        /// right is checked. Balances are updated and the form reloaded only when the delete dialog
        /// returns select == 1.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("22", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            {

                DataTable EntriesIndex = new DataTable();
                EntriesIndex = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                if (EntriesIndex.Rows.Count == 0) return;
                Voucher.frmDeleteGroup frm = new Voucher.frmDeleteGroup();
                frm.lblFrom1.Text = txtStartNo.Text;
                frm.lblEntCount.Text = EntriesIndex.Rows[EntriesIndex.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = "حذف جماعي لأوامر الاخراج";
                frm.voucher = "Storout"; frm.chkAll.Text = "حذف كامل الدفتر";
                frm.ShowDialog();
                if (frm.select == 1) 
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Point_DT is refreshed first so later decimal formatting uses the current settings. All
        /// four navigation buttons are disabled before loading. load1 runs only when not editing;
        /// while editing, only the column options are reread so unsaved grid rows stay.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            // The tab switch after the if/else is a separate statement, so the first tab is
            // selected whether or not edit is set.
            if (edit == 0) load1(); else read_col_option(); tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }
    }
}
