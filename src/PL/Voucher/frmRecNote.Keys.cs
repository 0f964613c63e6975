/*
 * Handles keyboard and button actions on the receipt voucher form. Enter resolves a typed account,
 * cash, cost-centre or project code to its record, falling back to a search dialog, and then moves
 * focus on. F12 opens the search dialog directly, and function keys and arrows trigger the toolbar
 * buttons. Other handlers jump to a record position, renumber or check the numbering of the
 * current book, and bulk post or unpost its vouchers. Lookups go through the rec, acc, cst, prj,
 * book and gen members. Messages and choices go through the shared dialogs frmOK and frmTowBtn and
 * the search forms, whose select field is read after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Resources;
namespace ALTENIX.PL.Voucher
{
    public partial class frmRecNote : Form
    {
        /// <summary>
        /// Dispatches on the pressed key. Enter is tested on KeyData, so it fires only with no
        /// modifier held and Shift+Enter does nothing here. The function keys are tested on
        /// KeyCode, so Ctrl+F8 still saves. On Enter, only the block for the focused box acts.
        /// </summary>
        private void frmRecNote_KeyDown(object sender, KeyEventArgs e)
        {

            //-------------------------بحث الحساب الرئيسيي---------------
            if (e.KeyData == Keys.Enter)
            {
                // Main account block. If any lookup here throws, the boxes stay as they are and
                // the remaining blocks still run.
                try
                {

                    if (txtAccID.Focused)
                    {
                        // Exactly one matching row fills the boxes at once. Zero or several rows
                        // fall through to the search dialog below. The empty-text check keeps a
                        // blank box from being resolved directly.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            // The name is read while the box still holds the typed text. The next
                            // line then replaces that text with the stored code, and the later
                            // lookups in this block search by that code.
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            // Looks up the projects linked to the account. One project copies
                            // column 1 of its row into txtPrj. Several lead to a warning and an
                            // optional pick from the project list. None leaves txtPrj unchanged.
                            if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString()).Rows.Count == 1)
                                txtPrj.Text = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString();
                            if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString()).Rows.Count > 1)
                            {
                                // Informational message: black text on ButtonFace is the style
                                // this file uses for notices, while errors use red on
                                // GradientInactiveCaption.
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                // Asks whether to choose a project from the project table. Only a
                                // select of 1 opens the project search.
                                frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select == 1)
                                {
                                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        // The project name is taken only when the search dialog
                                        // reports select 1, so cancelling keeps the earlier txtPrj
                                        // text.
                                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                        }
                                    }
                                    catch { }

                                }
                            }
                        }

                        else
                        {
                            // A blank box opens no dialog, so Enter on an empty account field just
                            // moves focus on.
                            if (txtAccID.Text != string.Empty)
                            {
                                // mode is set to 1 before every account search opened from this
                                // form, and the typed text seeds the search box.
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    // After a pick, the code comes from cell 0 and the name from
                                    // cell 1 of the dialog's current grid row, both read as
                                    // formatted text.
                                    txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    // Same project rule as for a direct match, keyed on the code
                                    // picked in the grid.
                                    if (acc.get_prj_Acc_in_Dely_in(ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                                        txtPrj.Text = acc.get_prj_Acc_in_Dely_in(ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                                    if (acc.get_prj_Acc_in_Dely_in(ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                                    {
                                        frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                        frmOK.get_Ok.ShowDialog();
                                        frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                        frmTowBtn.get_TowBtn.ShowDialog();
                                        if (frmTowBtn.get_TowBtn.select == 1)
                                        {
                                            ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                            try
                                            {
                                                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                                {
                                                    txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                                }
                                            }
                                            catch { }

                                        }
                                    }
                                }

                            }
                        }
                    }
                    // This sits outside the focus check, so every Enter refreshes the balance
                    // label from the main account code, whichever box has focus. With no summary
                    // row, the label keeps its current state.
                    if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
                    {
                        lblBalance.Visible = true;
                        // Column 0 of the summary row holds the balance. An empty value, which is
                        // also what a database null gives through ToString, is shown with the
                        // zero-balance wording.
                        lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                        if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == string.Empty)
                            lblBalance.Text = "الرصيد صفر";
                    }
                }
                catch
                {
                }


                //-------------------------بحث حساب التقابل---------------
                try
                {
                    // Counter account block. It uses the same match-or-search logic as the main
                    // account, without the project and balance steps.
                    if (txtAccID1.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != string.Empty)
                        {
                            txtAccName1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][1].ToString();
                            txtAccID1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][0].ToString();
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
                //-------------------------بحث حساب الصندوق---------------
                try
                {
                    // Cash account block. A direct match here is also checked for its account
                    // type.
                    if (txtCashID.Focused)
                    {
                        if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 1 && txtCashID.Text != string.Empty)
                        {
                            txtCashName.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][1].ToString();
                            txtCashID.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][0].ToString();
                            try
                            {
                                // Column 2 of the account row must read the detail-account type.
                                // Any other type shows an error naming the account and clears both
                                // boxes. If no row comes back, Rows[0] throws and the catch clears
                                // both boxes the same way.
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
                            // An account picked through the dialog skips the type check that a
                            // direct match gets.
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
                //-------------------------بحث حساب البيان---------------
                try
                {
                    // Description account block, following the same pattern as the counter
                    // account.
                    if (txtAccIDDesc.Focused)
                    {
                        if (rec.Search_acc_name(txtAccIDDesc.Text).Rows.Count == 1 && txtAccIDDesc.Text != string.Empty)
                        {
                            txtAccNameDesc.Text = rec.Search_acc_name(txtAccIDDesc.Text).Rows[0][1].ToString();
                            txtAccIDDesc.Text = rec.Search_acc_name(txtAccIDDesc.Text).Rows[0][0].ToString();
                        }
                        else
                        {
                            if (txtAccIDDesc.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccIDDesc.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccIDDesc.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccNameDesc.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                //------------------ بحث مركز الكلفة-------------
                if (txtCostID.Focused)
                {
                    // Cost centre lookup, outside any try. Here the code is replaced first, and
                    // the name lookup on the next line searches by that stored code. Unlike the
                    // account boxes, a blank box is not guarded: it fails the count-and-text
                    // check, so the else branch opens the cost-centre search.
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                        }
                    }
                }
                //------------------ بحث المشروع-------------
                if (txtPrj.Focused)
                {
                    // Project lookup. A single match replaces the typed text with column 0 of the
                    // row. Otherwise the project search opens seeded with the typed text, even
                    // when that text is empty.
                    if (prj.get_all_prj_gen_search(txtPrj.Text).Rows.Count == 1 && txtPrj.Text != string.Empty)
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
                // After any Enter, focus moves forward to the next control in tab order; the
                // null-conditional skips the move when there is none. SuppressKeyPress keeps the
                // Enter from also reaching the focused control as a key press.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }

            //--------------------

            try
            {
                // F12 opens the search dialog for the focused box without setting its search text,
                // whatever the box holds. An F12 pick of the main account gets no project check or
                // balance refresh.
                if (e.KeyCode == Keys.F12)
                {
                    if (txtAccID.Focused)
                    {
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                        }
                    }
                    if (txtAccID1.Focused)
                    {
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            txtAccID1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtAccName1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                        }
                    }
                    if (txtAccIDDesc.Focused)
                    {
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            txtAccIDDesc.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtAccNameDesc.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                        }
                    }
                    if (txtCostID.Focused)
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                        }
                    }
                    // The project search is opened here without setting a mode or search text.
                    if (txtPrj.Focused)
                    {
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;

                        }
                    }
                }
            }
            catch { }
            // KeyData must equal Ctrl+D exactly, so Ctrl+Shift+D does not duplicate the voucher.
            if (e.KeyData == (Keys.Control | Keys.D)) btnDuplicatVocher.PerformClick();
            //-----------------
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();    //اغلاق نافذة  السند    
            }

            // Escape and F6 to F10 forward to the toolbar buttons through PerformClick, so each
            // key acts like clicking that button.
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();    //إضافة سند القبض    
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();    //تعديل سند القبض    
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();    //حفظ سند القبض        
            }

            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();    //طباعة سند القبض        
            }
            // Right and Left step through records only while the matching button is enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // && binds tighter than ||, so this reads as Left with en 0, or Right with en 0. The
            // key is marked handled after any navigation click above has already run.
            if (e.KeyCode == Keys.Left && en == 0 || e.KeyCode == Keys.Right && en == 0)
                e.Handled = true;

        }

        /// <summary>
        /// Runs once the window has closed and sets the frm member to null.
        /// </summary>
        private void frmRecNote_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Opens the go-to-record dialog seeded with the current position. On confirm, it clamps
        /// the typed number to the range from 1 to the row count of dt and sets the first/previous
        /// and next/last buttons to match. It then stores the zero-based position and calls the two
        /// loaders.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            // A select of 0 means the dialog was cancelled, so the position box and the shown
            // record stay as they were.
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {

                // Example with 10 rows: typing 0 sets the box to 1, disables back and first,
                // enables next and last, and position becomes 0. Typing 15 fails the first two
                // checks, is cut to 10 with next and last disabled and back and first enabled, and
                // position becomes 9.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                // The checks run in sequence and each re-reads the box, so a value rewritten by
                // one check is what the next check sees.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // position is zero-based, while the box shows a one-based number.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_rec_not_no();
                get_last_rec_not_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Renumbers the current book. It requires a non-blank document name and calls set_option.
        /// It refuses while book.recycle() returns rows for the deleted-items bin. Only after a yes
        /// in the confirmation dialog does it call acc.sort_rec_not_no with the book number and
        /// start offset, then reload.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {
                set_option();
                // This is one less than the start number, so a start of 100 passes 99. The text is
                // converted here, before the bin check, so a non-numeric start number throws
                // before any message is shown.
                int start = Convert.ToInt32(txtStartNo.Text) - 1;
                if (book.recycle().Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة الحذوفات غير فارغة";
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
                        // txtBookNo must also hold an integer at this point.
                        acc.sort_rec_not_no(Convert.ToInt32(txtBookNo.Text), start);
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
        /// Checks the numbering of the current book without changing it. It returns silently when
        /// no records are loaded, when the check query returns no row, or when the first column of
        /// that row is empty.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            int warning = 0;
            if (acc.chck_rec_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_rec_sort(txtBookNo.Text).Rows[0][0].ToString()==string.Empty)
                return;
            // The book is reported out of order when columns 0 and 1 of the first row differ as
            // 64-bit integers, for example 25 against 24. Equal values give the in-order message.
            // warning only ever holds 0 or 1, so exactly one of the two messages is shown.
            if (Convert.ToInt64(acc.chck_rec_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_rec_sort(txtBookNo.Text).Rows[0][1].ToString()))
                warning = 1;

            if (warning == 1)
            {

                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            if (warning == 0)
            {

                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }

        }
        /// <summary>
        /// Recursively collects every descendant of control whose runtime type is exactly type.
        /// Subclasses do not match because GetType is compared for equality, and control itself is
        /// never included. Nested results come before direct children, and the query runs again
        /// each time it is enumerated. For a form holding a panel that holds a text box, asking for
        /// TextBox yields that one box.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))

                .Concat(controls)
                .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Bulk posting. If column 4 of the user's permission row is true, the user is read-only
        /// and the action is blocked. Column 5 must be true to post. The query is expected to
        /// return a row for the current user, since Rows[0] throws when none comes back.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            var gen = new ALTENIX.BL.Gen();
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // These local dt and frm hide the form's members of the same names, so the loaded
                // record table and the frm member are left untouched.
                var dt = new DataTable();
                dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0)
                    return;
                var frm = new frmPostEnt();
                frm.lblFrom1.Text = txtStartNo.Text;
                // The count label gets column 0 of the last row returned for the book, while the
                // start label gets the book's start number.
                frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = "ترحيل جماعي سندات القبض";
                frm.voucher = "rec";
                frm.chkAll.Text = "ترحيل كامل الدفتر";
                frm.act = "post";
                frm.ShowDialog();
                // Only a confirmed run (select 1) triggers the full balance update and the reload;
                // a cancelled run changes nothing here.
                if (frm.select == 1)
                {

                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Bulk unposting, mirroring btnPost_Click with the same read-only check on column 4.
        /// Permission here comes from column 3, and the check goes through the form's gen member
        /// rather than a new Gen instance.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                var dt = new DataTable();
                dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0)
                    return;
                var frm = new frmPostEnt();
                frm.lblFrom1.Text = txtStartNo.Text;
                frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = "الغاء ترحيل جماعي سندات القبض";
                frm.voucher = "rec";
                frm.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                // act selects the unposting run in frmPostEnt, with voucher set to rec as for
                // posting.
                frm.act = "unpost";
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

    }
}
