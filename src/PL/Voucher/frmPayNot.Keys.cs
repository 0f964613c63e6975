/*
 * Handles the keyboard and several commands of the pay voucher form (the one that passes "pay" to
 * the group dialogs). Pressing Enter in an account, cash, cost centre or project box resolves the
 * typed text through a lookup; if it is not a single match, a search dialog opens, and focus then
 * moves to the next control. F12 opens the same searches without a search term, and other keys
 * press the form's buttons. The remaining handlers guard closing with unsaved edits, jump to a
 * record number, renumber or check a book's sequence, run bulk post, unpost and delete, and gate
 * attachments and print preview on the voucher's frozen status. Shared dialogs such as frmOK,
 * frmTowBtn and the search forms are reached through static members; each caller sets their labels
 * before ShowDialog and reads their select value afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ALTENIX.PL.Account;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    public partial class frmPayNot : Form
    {
        /// <summary>
        /// Enter and F12 act only on whichever text box has focus, and each lookup region checks
        /// its own box. The shortcut keys are tested afterwards and do not depend on focus.
        /// </summary>
        private void frmPayNot_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData matches Enter only with no modifier held, so Shift+Enter skips all of the
            // lookup and focus-move logic below.
            if (e.KeyData == Keys.Return)
            {
                #region account id

                // Any exception in the account lookup or the balance refresh is swallowed, and the
                // rest of the Enter handling still runs.
                try
                {
                    // Only the text box that has focus is resolved, so pressing Enter in one field
                    // never rewrites another.
                    if (txtAccID.Focused)
                    {

                        #region  Contol Enter In Account ID
                        // The lookup runs before the empty check, but empty text still falls
                        // through to the else branch, where it is skipped. So Enter on an empty
                        // account box leaves the account fields untouched.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != "")
                        {
                            // The name is read using the text as typed, then the ID box is
                            // overwritten with the stored ID. Later lookups in this branch
                            // therefore use the normalised ID.
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            // The project count for the account decides the path: one row fills
                            // txtPrj from its second column, more than one opens the choice
                            // dialogs, and zero leaves txtPrj as it was.
                            if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString()).Rows.Count == 1)
                                txtPrj.Text = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString();
                            if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString()).Rows.Count > 1)
                            {
                                // The message label's text and colours are set on each use rather
                                // than relying on values left by an earlier caller.
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                // Only a select value of 1 from the two-button dialog leads on to
                                // the project search. Any other answer leaves txtPrj unchanged.
                                if (frmTowBtn.get_TowBtn.select == 1)
                                {
                                    // The project search opens with whatever search text it
                                    // already holds, because txtSearch is not set on this path.
                                    frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            txtPrj.Text = frmPrjGenSearch.get_GenSearch.prjName;
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        else
                        {
                            // With no single match, non-empty text is handed to the account search
                            // dialog as its search term.
                            if (txtAccID.Text != "")
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;

                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                // The ID and name are taken from the first two cells of the grid's
                                // current row, using FormattedValue, so they are strings as they
                                // appear in the grid.
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    // The same project resolution as the single-match branch,
                                    // keyed on the ID just chosen in the dialog.
                                    if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1) txtPrj.Text = acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                                    if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                                    {
                                        frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                        frmOK.get_Ok.ShowDialog();
                                        frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                        frmTowBtn.get_TowBtn.ShowDialog();
                                        if (frmTowBtn.get_TowBtn.select == 1)
                                        {
                                            frmPrjGenSearch.get_GenSearch.ShowDialog();
                                            try
                                            {
                                                if (frmPrjGenSearch.get_GenSearch.select == 1)
                                                {
                                                    txtPrj.Text = frmPrjGenSearch.get_GenSearch.prjName;
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    // This block sits outside the focus check, so pressing Enter in any field
                    // refreshes the balance label from whatever txtAccID currently holds.
                    if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
                    {
                        lblBalance.Visible = true;
                        // The balance is shown from the first cell of the summary's first row.
                        lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                        // A DBNull cell converts to an empty string, and that case is shown with
                        // the zero-balance text instead of a bare label.
                        if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == "")
                            lblBalance.Text = "الرصيد صفر";
                    }
                }
                catch { }
                #endregion

                #region recive acc
                try
                {
                    // The second account box follows the same lookup-then-search pattern but does
                    // not touch the project or balance.
                    if (txtAccID1.Focused)
                    {
                        #region  Contol Enter In Account ID
                        if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != "")
                        {
                            txtAccName1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][1].ToString();
                            txtAccID1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][0].ToString();
                        }
                        else
                        {
                            if (txtAccID1.Text != "")
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;

                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                        #endregion
                    }

                }
                catch { }
                #endregion

                #region cash acc
                try
                {
                    // The cash box adds an account-type check after a single exact match.
                    if (txtCashID.Focused)
                    {
                        #region  Contol Enter In Account ID
                        // For example, text that matches exactly one account fills the name,
                        // normalises the ID, and then goes on to the type check below.
                        if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 1 && txtCashID.Text != "")
                        {
                            txtCashName.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][1].ToString();
                            txtCashID.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][0].ToString();
                            try
                            {
                                // The third column of the ID lookup must equal the expected type
                                // text. Otherwise a red message is shown and both cash boxes are
                                // cleared, so the voucher cannot keep that account.
                                if (rec.searach_acc_by_ID(txtCashID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtCashName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    // The catch below clears both boxes too, so a lookup that
                                    // returns no row for the ID also leaves the cash fields empty.
                                    frmOK.get_Ok.ShowDialog(); txtCashName.Clear(); txtCashID.Clear();
                                }
                            }
                            catch { txtCashName.Clear(); txtCashID.Clear(); }
                        }
                        else
                        {
                            // Accounts picked in this search-dialog path are written straight into
                            // the cash boxes without the type check above.
                            if (txtCashID.Text != "")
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
                        #endregion
                    }
                }
                catch { }
                #endregion

                #region account dessecption
                try
                {
                    // The description account box repeats the plain lookup-then-search pattern
                    // used for txtAccID1.
                    if (txtAccIDDesc.Focused)
                    {

                        #region  Contol Enter In Account ID
                        if (rec.Search_acc_name(txtAccIDDesc.Text).Rows.Count == 1 && txtAccIDDesc.Text != "")
                        {
                            txtAccNameDesc.Text = rec.Search_acc_name(txtAccIDDesc.Text).Rows[0][1].ToString();
                            txtAccIDDesc.Text = rec.Search_acc_name(txtAccIDDesc.Text).Rows[0][0].ToString();
                        }
                        else
                        {
                            if (txtAccIDDesc.Text != "")
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;

                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccIDDesc.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccIDDesc.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccNameDesc.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                        #endregion

                    }
                }
                catch { }
                #endregion

                #region coast centar
                // The cost centre block has no try/catch and no empty-text guard: empty text opens
                // the cost search with an empty search term.
                if (txtCostID.Focused)
                {
                    #region  Contol Enter In Account ID
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != "")
                    {
                        // The ID is replaced first, and the name lookup on the next line then runs
                        // again using the replaced ID text.
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        // mode is set to 1 and the typed text is passed as the search term before
                        // the dialog is shown.
                        frmSearchCoast.get_Coast.mode = 1;

                        frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                    #endregion
                }
                #endregion

                #region project
                // Project entry resolves against the general project search. A single match
                // replaces the text with the first column; anything else opens the project dialog.
                if (txtPrj.Focused)
                {

                    #region  Contol Enter In Prj ID
                    if (prj.get_all_prj_gen_search(txtPrj.Text).Rows.Count == 1 && txtPrj.Text != "")
                    {
                        txtPrj.Text = prj.get_all_prj_gen_search(txtPrj.Text).Rows[0][0].ToString();
                    }
                    else
                    {
                        // Here txtSearch is set from the typed text, unlike the project dialog
                        // opened from the account branches.
                        frmPrjGenSearch.get_GenSearch.txtSearch.Text = txtPrj.Text;
                        frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            txtPrj.Text = frmPrjGenSearch.get_GenSearch.prjName;
                        }
                    }
                    #endregion
                }
                #endregion

                // Moves focus to the next control in tab order after the lookups. The
                // null-conditional skips Focus when no next control exists.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                // Suppressing the key press stops the Enter character from also reaching the
                // focused control.
                e.SuppressKeyPress = true;
            }
            #region Open search form
            // F12 works only in txtAccID, txtAccID1, txtCostID and txtPrj. It opens each search
            // without setting a search term and swallows any error.
            try
            {
                if (e.KeyCode == Keys.F12)
                {
                    if (txtAccID.Focused)
                    {
                        frmAccNameSearch.get_AccNameSearch.mode = 1;

                        frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                    if (txtAccID1.Focused)
                    {
                        frmAccNameSearch.get_AccNameSearch.mode = 1;

                        frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            txtAccID1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtAccName1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                    if (txtCostID.Focused)
                    {
                        frmSearchCoast.get_Coast.mode = 1;

                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                    if (txtPrj.Focused)
                    {
                        frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            txtPrj.Text = frmPrjGenSearch.get_GenSearch.prjName;
                        }
                    }
                }
            }
            catch { }
            #endregion
            // Ctrl+D is matched on the exact KeyData, so adding Shift or Alt does not trigger the
            // duplicate button.
            if (e.KeyData == (Keys.Control | Keys.D)) btnDuplicatVocher.PerformClick();
            // The function and Escape keys use KeyCode, so they fire whatever modifiers are held.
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

            // Right and Left press Next and Back only while those buttons are enabled, so the
            // navigation state set elsewhere also governs the arrow keys.
            if (e.KeyCode == Keys.Right && btnNext.Enabled == true)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled == true)
            {
                btnBack.PerformClick();
            }

            // When en is 0, Left and Right are marked handled so they do not also move the caret
            // or selection in the focused control.
            if ((e.KeyCode == Keys.Left && en == 0) || (e.KeyCode == Keys.Right && en == 0)) e.Handled = true;
        }

        /// <summary>
        /// set_option runs on every close attempt, before the confirmation, so it still runs when
        /// the close is then cancelled.
        /// </summary>
        private void frmPayNot_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_option();

            // The confirmation appears only when en is 1.
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Any answer other than 1 cancels the close. Choosing 1 sets en to 0 before the
                // form closes.
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;
                else en = 0;
            }
        }


        private void frmPayNot_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the frm field once the form has closed.
            frm = null;
        }


        /// <summary>
        /// Opens the go-to-record dialog prefilled with the current position, then clamps the
        /// entered number to the range 1 to dt.Rows.Count and loads that record.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            // A select value of 0 means the dialog was cancelled, and nothing changes.
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            // The entered text is written back before parsing, so non-numeric input stays in the
            // box while the catch below skips navigation.
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // Example with 10 rows and input 0: the number is not above 1, so Back and First
                // are disabled and the text becomes "1". Then 1 < 10 enables Next and Last, and
                // position becomes 0.
                if (!(Convert.ToInt32(txtPosition.Text) > 1))
                {
                    btnBack.Enabled = false; btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true; btnLastest.Enabled = true;
                }
                // Example with 10 rows and input 15: the text becomes "10", Next and Last are
                // disabled, Back and First are enabled because 10 > 1, and position becomes 9.
                if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false; btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true; btnfirstest.Enabled = true;
                }
                // position is zero-based, one less than the displayed record number, and must be
                // set before the two reload calls that follow.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pay_not_no();
                get_last_pay_not_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Renumbers the current book after three gates: a non-blank document name, an empty
        /// recycle bin, and a yes from the confirmation.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only document name stops the renumber and returns focus to
            // that box.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); txtDocName.Focus();
                return;
            }
            // x is one less than the start number. For example, a start of 100 gives 99. Convert
            // throws here if txtStartNo is not numeric, before any check or confirmation.
            set_option(); int x = Convert.ToInt32(txtStartNo.Text) - 1;
            // Renumbering is refused while the recycle query returns any rows.
            if (book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة الحذوفات غير فارغة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // The book number and the offset x are passed to the renumbering call.
            acc.sort_pay_not_no(Convert.ToInt32(txtBookNo.Text), x);
            frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            // Reloading after the success message shows the renumbered vouchers.
            frmOK.get_Ok.ShowDialog(); btnReload.PerformClick();
        }

        /// <summary>
        /// Compares two values returned for the book's sequence check and reports whether they
        /// match.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            // Nothing is checked when dt has no rows.
            if (dt.Rows.Count == 0) return;
            int sort = 0;
            // No row, or an empty first cell, ends the check silently with no message.
            if (acc.chck_pay_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_pay_sort(txtBookNo.Text).Rows[0][0].ToString() == "") return;
            // Both cells are compared as Int64. For example, 120 and 120 keep sort at 0 and show
            // the sound-sequence message, while 120 and 118 set sort to 1 and show the red
            // message.
            if (Convert.ToInt64(acc.chck_pay_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_pay_sort(txtBookNo.Text).Rows[0][1].ToString())) sort = 1;
            if (sort == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (sort == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Rejects a second decimal point. For example, with "12.5" already in the box, typing "."
        /// is discarded. Other characters are not filtered here.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marking the arrow keys as input keys lets them reach the KeyDown handler instead of
        /// being used for focus navigation.
        /// </summary>
        private void frmPayNot_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                // Without this, Left and Right would not reach the Next and Back presses in
                // frmPayNot_KeyDown.
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Bulk-posts the book through frmPostEnt, after two permission checks on the current
        /// user's row.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            Gen gn = new Gen();
            // Column 4 being true blocks with the read-only message and takes precedence.
            // Otherwise column 5 must be true, or the no-posting-rights message is shown.
            if (Convert.ToBoolean(gn.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (!Convert.ToBoolean(gn.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // This local dt hides the form's dt field for the rest of the method.
                DataTable dt = new DataTable();
                dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));

                // A book with no vouchers returns without opening the dialog.
                if (dt.Rows.Count == 0) return;
                frmPostEnt frm = new frmPostEnt();
                frm.lblFrom1.Text = txtStartNo.Text;
                // The entry-count label gets the first column of the last returned row, and the
                // start label gets txtStartNo.
                frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = ("ترحيل جماعي لسندات الصرف" );
                frm.voucher = "pay";
                frm.chkAll.Text = ("ترحيل كامل الدفتر");
                // voucher "pay" and act "post" tell the shared dialog which voucher type and which
                // action to run.
                frm.act = "post";
                frm.ShowDialog();
                // Balances are updated and the form reloaded only when the dialog returns select
                // 1.
                if (frm.select == 1)
                {
                    gn.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Mirrors the bulk post with act "unpost", but uses the gen field rather than a new Gen.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            // Column 4 again blocks read-only users. Unposting then requires column 3 instead of
            // column 5.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // As in posting, an empty book ends the method before the dialog is built.
                DataTable dt = new DataTable();
                dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0) return;
                frmPostEnt frm = new frmPostEnt();
                frm.lblFrom1.Text = txtStartNo.Text;
                frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = "الغاء ترحيل جماعي لسندات الصرف" ;
                frm.voucher = "pay";
                frm.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                frm.act = "unpost";
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Opens the attachment dialog for the current voucher unless its status label shows the
        /// frozen text.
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
                frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
                // The document text, the fixed type "Pay" and the record ID identify which voucher
                // receives attachments.
                frm.Doc = txtDoc.Text; frm.Voucher = "Pay"; frm.VoucherID = txtLastRecNotID.Text;

                frm.ShowDialog();
                // The attachment navigator is refreshed only when its tab is visible and the
                // dialog reports an appended attachment.
                if (tabControl2.Visible && frm.AttAppend)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }

        /// <summary>
        /// Bulk-deletes vouchers in the book through frmDeleteGroup.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // When UserCmdMsg returns true the method stops before any permission check or dialog.
            if (gen.UserCmdMsg("4", 4)) return;
            // Only the read-only flag in column 4 is checked here; no separate rights column is
            // read for deleting.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }else { 
                // The start number and the last row's first column bound the range offered in the
                // delete dialog.
                DataTable dt = new DataTable();
                dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0) return;
                frmDeleteGroup frm = new frmDeleteGroup();
                frm.lblFrom1.Text = txtStartNo.Text;
                frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = ("حذف جماعي لسندات الصرف");
                frm.voucher = "pay";
                frm.chkAll.Text = ("حذف كامل الدفتر");
                frm.ShowDialog();
                // A select value of 1 updates all balances and reloads the form, matching the post
                // and unpost flows.
                if (frm.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Print preview is refused for a frozen voucher. Otherwise it sets the print mode and
        /// calls the shared print routine.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, System.EventArgs e)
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
                // PrintMode must be set before callPrint, which reads it to choose preview.
                PrintMode = "prevew";
                callPrint();
            }
        }

    }
}
