/*
 * Handles the toolbar, grid and menu events of the ChicOut form, a partial class whose other
 * members are defined elsewhere. Choosing a book through btnBook_Click loads that book's voucher
 * list into dt and sets the navigation buttons. The renumber, bulk post, unpost and delete actions
 * check the user's rights, hand the work to a business call or a dialog, and then refresh the form
 * by clicking btnReload. The row-editing handlers change dt1, the table bound to dataGridView1,
 * and act only while edit is 1. Printing, the attachment panel and the date defaults on first show
 * share state fields such as printGroup, IsShow and the saved tab sizes.
 */
using ALTENIX.BL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using ALTENIX.PL.Account;
using ALTENIX.Properties;
using ALTENIX.PL;
using Greensoft.TlvLib;
using FastReport;
namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut : Form
    {
        #region xtraBar Event
        #region btnautosort
        /// <summary>
        /// Renumbers every cheque of the current book in ascending order, after checks and a
        /// confirmation. The document name must not be blank, and the deleted-items bin of the book
        /// must be empty.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            // Trim() makes a name of only spaces count as empty, so the user is sent back to
            // txtDocName.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                this.txtDocName.Focus();
                return;
            }
            // set_optons() runs before any renumbering check, even when a later check stops the
            // method.
            set_optons();
            //get start number in book
            int startNo = Convert.ToInt32(txtStartNo.Text) - 1;
            // Renumbering is refused while book.recycle() returns any rows, so numbers cannot be
            // reassigned while deleted vouchers can still be restored.
            if (book.recycle().Rows.Count > 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة الحذوفات غير فارغة";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟"; ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace; ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
            // On the shared two-button dialog, select == 1 means the user confirmed. Any other
            // value leaves the book unchanged.
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
            {
                acc.sort_checqueOut_no(Convert.ToInt32(txtBookNo.Text), startNo);

                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Black; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                // Clicking btnReload reloads the form so that it shows the new numbers.
                btnReload.PerformClick();

            }
        }
        #endregion
        #region Event btnCheckSort
        /// <summary>
        /// Checks the numbering of the current book and reports either a sound or a broken
        /// sequence. It decides by comparing the first two columns of the first row that
        /// chck_chkOut_sort returns for the book.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            // A book with no vouchers in dt has nothing to check, so no message is shown.
            if (dt.Rows.Count == 0) return;
            int error = 0;
            // With no row, or an empty first cell, the method returns without any message instead
            // of failing in Convert.ToInt64.
            if (acc.chck_chkOut_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_chkOut_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty) return;
            // The two values are compared as 64-bit integers. For example, 25 and 25 give the
            // sound message, while 25 and 24 set error and give the broken-sequence message.
            if (Convert.ToInt64(acc.chck_chkOut_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_chkOut_sort(txtBookNo.Text).Rows[0][1].ToString())) error = 1;
            if (error == 1)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            if (error == 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Black; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
        }
        #endregion
        #region Event btnPost
        /// <summary>
        /// Opens the bulk-posting dialog for the current book, but only for a user who is not
        /// read-only and has the posting right. Both flags come from the row that
        /// gen.chech_admin_user returns for Settings.Default.User.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            //security
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // Column 5 of the user row holds the posting right. Column 4 is the read-only flag
            // checked above, so a read-only user is stopped even if column 5 is set.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable gr_dt = new DataTable();
            gr_dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
            // A book with no vouchers has no range to post, so the dialog is never opened.
            if (gr_dt.Rows.Count == 0) return;
            ALTENIX.PL.frmPostEnt frm = new ALTENIX.PL.frmPostEnt();
            frm.lblFrom1.Text = txtStartNo.Text;
            // The dialog's upper bound comes from column 0 of the last row that
            // get_last_ChecueOutNo_no returns, and its lower bound comes from txtStartNo.
            frm.lblEntCount.Text = gr_dt.Rows[gr_dt.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            // The voucher and act strings tell frmPostEnt which voucher type to work on and
            // whether to post or unpost. btnUnPostAll reuses the same dialog with act set to
            // "unpost".
            frm.voucher = "chicout";
            frm.lblVoucher.Text = " ترحيل جماعي لشيكات الصرف";
            frm.chkAll.Text = "ترحيل كامل الدفتر";
            frm.act = "post";
            frm.ShowDialog();
            // The form is reloaded only when the dialog reports that it did the work (select ==
            // 1).
            if (frm.select == 1)
            {
                btnReload.PerformClick();
            }

        }
        #endregion
        #region Event btnUnPostAll
        /// <summary>
        /// Works like btnPost_Click but opens frmPostEnt to unpost the book's vouchers. Here the
        /// right is read from column 3 of the user row, not column 5.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // Column 3 holds the unposting right. A user without it is stopped even if the
            // read-only flag is off.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable gr_dt = new DataTable();
            gr_dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
            if (gr_dt.Rows.Count == 0) return;
            frmPostEnt frm = new frmPostEnt();
            frm.lblFrom1.Text = txtStartNo.Text;
            frm.lblEntCount.Text = gr_dt.Rows[gr_dt.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            frm.voucher = "chicout";
            frm.chkAll.Text = "الغاء ترحيل كامل الدفتر";
            frm.lblVoucher.Text = "الغاء ترحيل جماعي لشيكات الصرف";
            frm.act = "unpost";
            frm.ShowDialog();
            if (frm.select == 1)
            {
                btnReload.PerformClick();
            }
        }
        #endregion
        #region Event btnbook
        /// <summary>
        /// Lets the user pick a cheque book, then loads it into the form. The method sets the
        /// header fields, loads the book's vouchers into dt, moves to the last voucher and enables
        /// or disables the buttons by whether the book has any vouchers.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmChequeOutBook frmbook = new frmChequeOutBook();
            // The current book number is saved to settings before the picker opens, so
            // frmChequeOutBook can read which book is active.
            Settings.Default.ChicOutBook = txtBookNo.Text;
            Settings.Default.Save();
            frmbook.ShowDialog();
            if (frmbook.select == 1)
                try
                {
                    // Books that need a password stop here when gen.BookPasswordRequr returns
                    // false. The method then returns early, so the fields, dt and the buttons
                    // below stay as they were.
                    if (!gen.BookPasswordRequr(frmbook.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "ChicOut")) { return; }
                    this.txtBook.Text = "دفتر :" + frmbook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + frmbook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = frmbook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    // Column 0 of the picked row is the book number, column 1 its name and column
                    // 2 its start number. txtStartNo is later used by renumbering and by the bulk
                    // dialogs.
                    txtStartNo.Text = frmbook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = frmbook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    this.btnNew.Enabled = true;
                    this.btnPrint.Enabled = true;
                    this.btnDuplicatVocher.Enabled = true;
                    this.btnAddAttach.Enabled = true;
                    // dt now holds the chosen book's vouchers. Navigation, the bulk actions and
                    // the enabled state of the buttons all depend on it.
                    dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                    read_option();
                    read_col_option();
                }
                catch
                {
                    // Any failure while reading the picked row, such as there being no current
                    // row, lands here. The picker is shown again and the editing and printing
                    // buttons are turned off.
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                    frmbook.ShowDialog();
                    this.btnNew.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnPrint.Enabled = false;
                    this.btnDuplicatVocher.Enabled = false;
                    this.btnAddAttach.Enabled = false;
                }
            try
            {
                if (frmbook.select == 1)
                {
                    //reload
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    // Loading positions the form on the last voucher. position is zero-based,
                    // while txtPosition shows it one-based, so a book with 8 vouchers shows 8.
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    // An empty book gives position -1 and text "0". It is shown as 1 so that the
                    // position box never displays zero.
                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    // Next and Last are enabled only while the shown position is below the row
                    // count, and Back and First only while it is above 1. With 8 vouchers at
                    // position 8, only Back and First are enabled.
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
                    // These two calls fill the form with the voucher at the current position. Any
                    // exception in this block is swallowed, so the form simply keeps its previous
                    // contents.
                    get_last_ent_no(); get_last_checquOut_deteles();
                }
            }
            catch
            {
            }
            // The enabled state of the buttons follows whether dt has rows, whichever way the
            // picker closed.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                this.btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                this.btnAddAttach.Enabled = false;
                txtRemarks.Clear();
                txtAmount.Clear();
                txtBankID.Clear();
                txtBankName.Clear();
                txtdeteles.Clear();
                txtChecqueNo.Clear();
                this.rdbChecque.Checked = true;
                this.txtEntNo.Clear();
                // The entry grid is reset to two blank rows and rebound, and call_balance runs on
                // the blank table.
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                dataGridView1.DataSource = dt1;
                this.lblPost.BackColor = Color.Yellow;
                // The yellow label with this text is the unposted status. callPrint tests the same
                // text before printing.
                this.lblPost.Text = "غير مرحل";
            }

        }

        #endregion
        #region Event move rows
        /// <summary>
        /// Moves the selected grid row up by one. It swaps the value of every column with the row
        /// above, then moves the selection along so that repeated clicks keep moving the same row.
        /// The first row (index 0) cannot move up.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                for (int c = 0; c < dataGridView1.Columns.Count; c++)
                {
                    object value = dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[c, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index - 1].Value = value;
                }
                // The selected index is read again after the swap because the selection has not
                // moved yet. It still points at the original position, which is used to select the
                // row above.
                int i = dataGridView1.SelectedRows[0].Index;   ////for focus
                dataGridView1.ClearSelection();
                dataGridView1.Rows[i - 1].Selected = true;
            }
        }
        /// <summary>
        /// Moves the selected row down by one in the same way. It stops at index Rows.Count - 2, so
        /// the grid's last row is never swapped.
        /// </summary>
        private void row_down()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                for (int c = 0; c < dataGridView1.Columns.Count; c++)
                {
                    object value = dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[c, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index + 1].Value = value;
                }
                int i = dataGridView1.SelectedRows[0].Index;   ////for focus
                dataGridView1.ClearSelection();
                dataGridView1.Rows[i + 1].Selected = true;
            }
        }

        #endregion
        #region Event btnmovedown
        /// <summary>
        /// Moves the selected row down only in edit mode. row_num(dataGridView1) is still called
        /// either way, and any error, such as having no selected row, is ignored.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(dataGridView1);
            }
            catch { }
        }
        #endregion
        #region Event btnmoveup
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                row_num(dataGridView1);
            }
            catch { }
        }
        #endregion
        #region Event invert row
        /// <summary>
        /// Inserts a blank row at the current cell while editing. It adds one row to dt1, shifts
        /// each row from the current one downward by a position, and then blanks the current row's
        /// columns from 1 onward.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                int a = dataGridView1.CurrentCell.RowIndex;
                // Copying runs from the bottom up so that each row is moved before it is
                // overwritten. The values are copied as formatted strings, not in their original
                // types.
                for (int i = dataGridView1.RowCount - 1; i > a; i--)
                {
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                // Column 0 is skipped when blanking. row_num(dataGridView1) then runs over the
                // whole grid.
                for (int j = 1; j < dataGridView1.Columns.Count; j++)
                {
                    dataGridView1.Rows[a].Cells[j].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        #endregion
        #region Event btnduplicaterow
        /// <summary>
        /// In edit mode, fills the current cell with the value of the nearest filled cell above it
        /// in the same column. Columns 2 and 3 are copied as a pair, and so are columns 5 and 6.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int r1 = dataGridView1.CurrentCell.RowIndex;
                    int c1 = dataGridView1.CurrentCell.ColumnIndex;
                    // A current cell in column 5 is never filled from above.
                    if (c1 == 5) return;
                    //for get last row selected
                    for (int x = 0; x < dataGridView1.Rows.Count; x++)
                    {
                        // Each pass that finds an empty cell above moves r1 up one row. An index
                        // that falls below zero, or a null cell, throws, and the empty catch
                        // leaves the row unchanged.
                        if (dataGridView1.Rows[r1 - 1].Cells[c1].Value.ToString() == string.Empty)
                            r1--;
                    }
                    dataGridView1.CurrentRow.Cells[c1].Value = dataGridView1.Rows[r1 - 1].Cells[c1].Value;
                    if (c1 == 2)
                    {
                        dataGridView1.CurrentRow.Cells[c1].Value = dataGridView1.Rows[r1 - 1].Cells[c1].Value;
                        dataGridView1.CurrentRow.Cells[c1 + 1].Value = dataGridView1.Rows[r1 - 1].Cells[c1 + 1].Value;
                    }
                    if (c1 == 3)
                    {
                        dataGridView1.CurrentRow.Cells[c1].Value = dataGridView1.Rows[r1 - 1].Cells[c1].Value;
                        dataGridView1.CurrentRow.Cells[c1 - 1].Value = dataGridView1.Rows[r1 - 1].Cells[c1 - 1].Value;
                    }
                    if (c1 == 5)
                    {
                        dataGridView1.CurrentRow.Cells[c1].Value = dataGridView1.Rows[r1 - 1].Cells[c1].Value;
                        dataGridView1.CurrentRow.Cells[c1 + 1].Value = dataGridView1.Rows[r1 - 1].Cells[c1 + 1].Value;
                    }
                    if (c1 == 6)
                    {
                        dataGridView1.CurrentRow.Cells[c1].Value = dataGridView1.Rows[r1 - 1].Cells[c1].Value;
                        dataGridView1.CurrentRow.Cells[c1 - 1].Value = dataGridView1.Rows[r1 - 1].Cells[c1 - 1].Value;
                    }
                }
            }
            catch { }
        }
        #endregion
        #region Event delete rows
        /// <summary>
        /// Removes the selected grid rows after the user confirms. The grid's last row is always
        /// kept, and the grid is left alone when it has only one row.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1)
                return;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟"; ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red; ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
            // On the shared dialog, select == 0 means the user declined, so nothing is removed.
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 0)
                return;
            try
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // The last row is skipped even when it is selected, so a full-grid selection
                    // removes every row except that one.
                    if (row.Index == dataGridView1.Rows.Count - 1)
                        continue;
                    dataGridView1.Rows.Remove(row);
                }
                row_num(dataGridView1);
            }
            catch { }
        }
        #endregion
        #region Event addRow
        /// <summary>
        /// Adds a row to dt1 in edit mode and moves the cursor to column 1 of the second-to-last
        /// grid row, the new data row above the last row. It then recounts the rows and the
        /// balance.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                row_num(dataGridView1);
                call_balance();
                dataGridView1.Focus();
            }
        }
        #endregion

        #region dataGridView MouseClick
        /// <summary>
        /// Cancels every row deletion started from the keyboard, so rows can leave the grid only
        /// through btnDelRow_Click.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// Opens a context menu on a right-click. Column 0 in edit mode with full-row selection
        /// opens the row menu (contextMenuStrip1). Any other column opens contextMenuStrip2,
        /// whatever the value of edit.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int currentcell = 0;
            // With no current cell, the read throws and currentcell stays 0.
            try { currentcell = dataGridView1.CurrentCell.ColumnIndex; }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && currentcell == 0 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && currentcell != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }
        #endregion

        #region ContextMenuStrip Event
        /// <summary>
        /// The context-menu items click the matching toolbar buttons, so the same edit-mode checks
        /// and confirmations apply.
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
        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, in edit mode
        /// only. CurrentCell is read before the try, so a missing current cell raises an exception
        /// from this handler.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int r1 = dataGridView1.CurrentCell.RowIndex;
            int c1 = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = r1 + 1; i < dataGridView1.RowCount; i++)
                        dataGridView1.Rows[i].Cells[c1].Value = dataGridView1.Rows[r1].Cells[c1].Value;
                }
            }
            catch { ;}
        }

        #endregion

        #region event TextBox Leave
        /// <summary>
        /// Clears txtAmount if it is not a number, then formats it with thousand separators. The
        /// digits after the decimal point follow the pattern stored in Point_DT.Rows[0][18]; if
        /// that cell held "00", 1234.5 would show as 1,234.50.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            txtAmount.BackColor = System.Drawing.Color.White;
            chk_numiric(txtAmount);
            try
            {
                // A cleared box makes Convert.ToDecimal throw, and the catch leaves the box empty.
                txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text)));
            }
            catch { ;}
        }
        /// <summary>
        /// Empties the given text box unless its whole text parses as a decimal.
        /// </summary>
        private void chk_numiric(System.Windows.Forms.TextBox txt)
        {
            decimal num;
            bool isNumeric = decimal.TryParse(txt.Text, out num);
            if (!isNumeric)
                txt.Clear();
        }
        #endregion
        #region event KeyDown
        /// <summary>
        /// F12 in edit mode opens the shared account search in mode 1 and copies the chosen row's
        /// columns 0 and 1 into the bank ID and name boxes.
        /// </summary>
        private void txtBankID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F12 && edit == 1)
            {
                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                try
                {
                    if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        txtBankID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBankName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
                catch { ;}
            }
        }
        #endregion
        #region eventBtnEmportFromExel
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
        }
        #endregion Event btnEmportFromExel
        #region btnAddAttach
        /// <summary>
        /// Opens the dialog that adds an attachment to this voucher, unless the voucher is frozen.
        /// The voucher is identified by txtDoc and by the ID in txtLastIntID.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            ALTENIX.PL.frmAddAttachToVoucher frm = new ALTENIX.PL.frmAddAttachToVoucher();
            frm.Doc = this.txtDoc.Text;
            frm.Voucher = "ChicOut";
            frm.VoucherID = txtLastIntID.Text;
            frm.ShowDialog();
            // The attachment panel is refreshed only when it is showing and the dialog reports
            // that an attachment was added.
            if (tabControl2.Visible & frm.AttAppend) { DocNovigatAttach.Doc = txtDoc.Text; DocNovigatAttach.get_attachNovigate(); }
        }

        /// <summary>
        /// Opens the list of attachments for the document in txtDoc.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PL.frmGetAttachVoucher frm = new PL.frmGetAttachVoucher();
            frm.doc = txtDoc.Text; frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frm.ShowDialog();
        }
        #endregion

        #region btnDeleteGroup
        /// <summary>
        /// Opens the bulk-delete dialog for the current book. The dialog is skipped when
        /// gen.UserCmdMsg("30", 4) returns true or when the user is read-only.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("30", 4)) return;
            //security
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable gr_dt = new DataTable();
            gr_dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
            if (gr_dt.Rows.Count == 0) return;
            ALTENIX.PL.Voucher.frmDeleteGroup frm = new ALTENIX.PL.Voucher.frmDeleteGroup();
            frm.lblFrom1.Text = txtStartNo.Text;
            frm.lblEntCount.Text = gr_dt.Rows[gr_dt.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            frm.lblVoucher.Text = "حذف جماعي لشيكات الصرف";
            frm.voucher = "chicout";
            frm.chkAll.Text = "حذف كامل الدفتر";
            frm.ShowDialog();
            // After a confirmed bulk delete, all balances are recomputed before the reload so that
            // the form shows the new totals.
            if (frm.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }
        }
        #endregion
        #region event Click
        /// <summary>
        /// Shows or hides the attachment panel. Showing it saves the size and position of
        /// tabControl1, shrinks it by 40 percent and gives that width to tabControl2, which hosts
        /// DocNovigatAttach. Hiding it restores the saved values.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;
                tabControl1.Size = new Size(System.Convert.ToInt32(tabW - tabW * 0.4), tabH);
                // The negated term adds 40 percent of the width to X. With a width of 1000,
                // tabControl1 becomes 600 wide and moves 400 to the right, and tabControl2 is made
                // 400 wide.
                this.tabControl1.Location = new System.Drawing.Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);
                tabControl2.Size = new System.Drawing.Size(System.Convert.ToInt32(tabW * 0.4), this.tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;
                // A form has to stop being top-level before it can be added as a child control of
                // tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // Restores the geometry saved on the last show. It relies on IsShow having been
                // set by an earlier show, so the saved values are filled in.
                tabControl1.Size = new Size(tabW, tabH);
                this.tabControl1.Location = new System.Drawing.Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.image_link;
            }
        }

        /// <summary>
        /// On first display, the method sizes the grid columns, fills blank dates, runs load(), and
        /// hides tabPage3 when the user lacks the right in column 5 for command "30".
        /// </summary>
        private void ChicOut_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            auto_size_col(dataGridView1, 0);
            dateTextValidate(dtpChecqueDate);
            dateTextValidate(dtpDate);
            load();
            TabControl tab = new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("30").Rows[0][5].ToString()))
            {
                // Giving tabPage3 a new parent that is never added to the form removes the page
                // from tabControl1.
                tabPage3.Parent = tab;
                tabControl1.Refresh();
            }            
        }
        /// <summary>
        /// A picker whose text is blank or "00/00/0000" is set to the current date and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        #endregion

        /// <summary>
        /// Prints the current voucher after the printer is chosen, unless the voucher is frozen.
        /// The flags are reset so that callPrint treats this as a single-voucher print.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            printGroup = false; printCheck = false;
            PrintMode = "print";
            ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.select == 1)
            {
                callPrint();
            }
        }
        /// <summary>
        /// Prints either through the older print_Rec path on a background worker, or through
        /// FastReport when the first cell of gen.getFastReportRpt() is true. Unposted vouchers are
        /// refused unless column 2 of the admin options allows printing them.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                {
                    System.ComponentModel.BackgroundWorker bkWorke = null;
                    bkWorke = new BackgroundWorker();
                    bkWorke.DoWork += new DoWorkEventHandler(Print_DoWork);
                    // The worker only marshals print_Rec back to the UI thread, so the printing
                    // itself runs there. The worker thread waits until it is done.
                    bkWorke.RunWorkerAsync();
                    // For group printing, the modal loading form keeps the UI thread pumping
                    // messages. The invoked print then runs inside it and closes the form when it
                    // finishes.
                    if (printGroup) ALTENIX.PL.frmLoading.get_frmLoading.ShowDialog();
                }
                else {
                    try
                    {
                        // Errors from PrintFastReport, such as a report file that cannot be
                        // opened, are shown as a message instead of being raised.
                        PrintFastReport(); 
                    }
                    catch 
                    {
                        PL.frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير"; PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; PL.frmOK.get_Ok.ShowDialog();
                    }
                }
        }

        /// <summary>
        /// Runs on the worker thread and immediately hands print_Rec to the UI thread through
        /// Invoke. For group printing it closes the loading form whether the print succeeds or
        /// fails.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
           this.Invoke((MethodInvoker)(()=>{ 
                    try
                    {
                        print_Rec(); 
                        if (printGroup) ALTENIX.PL.frmLoading.get_frmLoading.Close();
                    }
                    catch
                    {
                        PL.frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير"; PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; PL.frmOK.get_Ok.ShowDialog();
                        if (printGroup) ALTENIX.PL.frmLoading.get_frmLoading.Close();
                    }
            
            } ));    
        }     
        
        #endregion Event btnDelRow
    }    
}
