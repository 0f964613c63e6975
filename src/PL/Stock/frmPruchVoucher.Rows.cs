/*
 * Event handlers for the purchase voucher form: renumbering and checking a book's sequence,
 * duplicating the shown voucher as a new entry, batch post, unpost and delete, editing the lines
 * of DGV_voucher, showing an attachments panel, and printing. The `edit` flag gates every
 * grid-editing action, and `printed` records whether the current voucher has already been printed,
 * which limits reprinting. Most batch actions end by clicking btnReload, which reloads the form
 * from the database only when `edit` is 0. Grid handlers treat the final grid row as an empty
 * placeholder and never move, delete or swap it.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.PL.Stock;
using ALTENIX.PL.Voucher;
using System.Collections.Generic;

#endregion

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        /// <summary>
        /// Renumbers the current book after several checks: column 4 of the user's row being true
        /// means read-only access; the document name must not be blank; the recycle bin must be
        /// empty; and the user must confirm. Only then is sort_pruch_no called.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (
                Convert.ToBoolean(
                    gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" +
                                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\n" +
                                            "The Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {
                set_optons();
                // Passes one less than the start number: a start of 100 sends 99. A non-numeric
                // start text makes Convert.ToInt32 throw a FormatException.
                int srt = Convert.ToInt32(txtStartNo.Text) - 1;
                // Any row returned by book.recycle() blocks the renumbering, even when the rows
                // come from other books.
                if (book.recycle().Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة" +
                                                "\n" +
                                                "Could Not be Renumbered Because The Recycle Bin is Not Empty";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى" +
                   " واعادة تسمية المستند الموافق للرقم المتسلسل ؟" +
                   "\n" +
                   "Renumber the book in ascending sequence and rename the document corresponding to the serial number";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    // select == 1 means the user accepted the two-button dialog. Any other value
                    // leaves the book unchanged.
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        acc.sort_pruch_no(Convert.ToInt32(txtBookNo.Text), srt);
                        frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح" +
                            "\n" +
                            "Renumber has been successful";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                        // Reloads so the grid and the navigation show the new numbers.
                        btnReload.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the book's sequence by comparing the two values in the first row returned by
        /// chck_pruch_sort. Equal values (25 and 25) show the black "sound" message, and different
        /// values (25 and 24) show the red "not sound" message. It returns silently when the form's
        /// table is empty, the query returns no rows, or the first value is empty.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            int t = 0;
            if (acc.chck_pruch_sort(txtBookNo.Text).Rows.Count == 0)
                return;
            if (acc.chck_pruch_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
                return;
            // Runs the query again for each value it reads, so both values come from separate
            // calls for the same book number.
            if (Convert.ToInt64(acc.chck_pruch_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_pruch_sort(txtBookNo.Text).Rows[0][1].ToString()))
                t = 1;

            if (t == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (t == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// Creates a new voucher that copies the one on screen. It returns at once when
        /// UserCmdMsg("14", 2) is true, and it stops on read-only users. It then asks for
        /// confirmation, optionally switches to another book, allocates a new internal ID and entry
        /// number, and saves the header with add_pruch_no.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("14", 2)) return;

            set_optons();
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" +
                            "Security error. You have read-only permission, Call System Administrator";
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
                    // Outside the simplified edition, the user picks the target book. Cells 0, 1
                    // and 2 of the chosen row supply the book number, name and start number.
                    if (!gen.IsSimpyfiedEddition())
                    {
                        frmPruchBook fpb = new frmPruchBook();
                        fpb.ShowDialog();
                        try
                        {
                            if (fpb.select == 1)
                            {
                               
                            // A failed book password check ends the handler before any field is
                            // changed.
                            if (!gen.BookPasswordRequr(fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Purchase"))
                                {
                                    return;
                                }
                                txtBook.Text = "دفتر :" + fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtBook.Text = txtBook.Text + " - " +
                                                      fpb.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                txtBookNo.Text = fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtStartNo.Text = fpb.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                txtBookName.Text = fpb.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                                // Book options and column options are reread for the newly chosen
                                // book before the entry number is computed from txtBookNo.
                                read_option();
                                read_col_option();
                            }
                        }
                        catch
                        {
                        }
                        // Closing the book dialog with select == 0 cancels the duplication. Any
                        // other value continues.
                        if (fpb.select == 0)
                            return;
                    }
                    // Edit mode is set and printed is reset, so the copy counts as a fresh,
                    // unprinted document. The grid lines stay in place for write().
                    edit = 1;
                    // When column 12 of the owner settings is true, the copy takes today's date
                    // instead of the source voucher's date.
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                        dtpDate.Value = DateTime.Now;
                    printed = false;
                    write();
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;

                    // The new record uses the value returned by get_last_pruch_ID as its internal
                    // ID.
                    txtLastIntID.Text = acc.get_last_pruch_ID().Rows[0][0].ToString();
                    // A value of 1 from get_pruch_no makes the book's start number the entry
                    // number. For example, with a start of 500 the entry is 500, and a return of
                    // 37 gives 37. The e-invoice rule below can replace either result.
                    if (Convert.ToInt32(acc.get_pruch_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_pruch_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else
                        txtEntNo.Text = txtStartNo.Text;
                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                    //if Period active
                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, false);

                    // Builds the document code as name + book + "/" + entry. For example, "PI",
                    // book 3 and entry 37 give "PI3/37".
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    // Saves the header with the "Not Posted" label text as its status and "no" as
                    // a fixed flag.
                    acc.add_pruch_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
                                     lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no",
                                     Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text,txtAccID.Text);
                    //if Period active
                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);

                    enable_btn();
                    call_balance();
                    try
                    {
                        // The position is the number of rows for the book, which makes the new
                        // voucher the last one. If the query throws, the position falls back to
                        // "1".
                        txtPosition.Text = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
                    // Navigation stays disabled while the new voucher is in edit mode.
                    txtPosition.Enabled = false;
                    btnNext.Enabled = false;
                    btnBack.Enabled = false;
                    // The attachment panel is refreshed only while it is shown, so it points at
                    // the new document code.
                    if (tabControl2.Visible == true)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the tax table from the main form and the owner settings, then disables
        /// navigation. With edit == 0 it reloads the voucher through load(). In edit mode it only
        /// rereads the column options, so unsaved grid contents are kept.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            taxDT = frmMain.get_main.taxDT;
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0)
                load();
            else
                read_col_option();
            auto_size_col(dataGridView1, 0);
            auto_size_col(DGV_voucher, 0);
        }

        #region att

        /// <summary>
        /// Clears both the account ID and the name when Search_acc_name finds no account for the
        /// typed ID. A blank ID is cleared the same way when no rows match it.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = Color.White;
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }

        /// <summary>
        /// Batch-posts vouchers of the current book through frmPostEnt. Column 4 of the user row
        /// blocks read-only users, and column 5 must be true to allow posting.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            // This local Gen hides the form's gen, so every check in this handler uses the new
            // instance.
            Gen gen = new Gen();
            if (
                Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" +
                                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (
                !Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // This local dt hides the form's dt field inside this handler.
                DataTable dt = new DataTable();
                dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                // A book with no vouchers opens no dialog.
                if (dt.Rows.Count == 0) return;
                frmPostEnt frmPostEnt = new frmPostEnt();
                frmPostEnt.lblFrom1.Text = txtStartNo.Text;
                // The dialog's range runs from the start number to the first column of the last
                // returned row. For example, start 1 and a last value of 42 offer vouchers 1 to
                // 42.
                frmPostEnt.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "ترحيل جماعي لفواتير الشراء";
                frmPostEnt.voucher = "prush";
                frmPostEnt.chkAll.Text = "ترحيل كامل الدفتر";
                frmPostEnt.act = "post";
                frmPostEnt.ShowDialog();
                // Balances are recalculated and the form reloaded only when the dialog reports
                // select == 1.
                if (frmPostEnt.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Mirror of btnPost_Click with act "unpost". Here column 3 of the user row, instead of
        /// column 5, must be true to allow unposting.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (
                Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" +
                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (
                !Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable dt = new DataTable();
                dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0) return;
                frmPostEnt frmPostEnt = new frmPostEnt();
                frmPostEnt.lblFrom1.Text = txtStartNo.Text;
                frmPostEnt.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "الغاء ترحيل جماعي لفواتير الشراء";
                frmPostEnt.voucher = "prush";
                frmPostEnt.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                frmPostEnt.act = "unpost";
                frmPostEnt.ShowDialog();
                if (frmPostEnt.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the chosen store's first cell, as formatted text, on the button. Cancelling leaves
        /// the button text unchanged.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor frmStor = new frmStor();
            frmStor.ShowDialog();
            if (frmStor.select == 1)
                btnStor.Text = frmStor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        #region row

        /// <summary>
        /// In edit mode, appends an empty row to dt1 and rebinds the grid. Because the final grid
        /// row is the placeholder, index Count - 2 is the row just added, and its column 1 becomes
        /// the current cell.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }
            return;
        }

        /// <summary>
        /// Deletes the selected grid rows after confirmation. A grid holding only the placeholder
        /// row is left alone.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows.Count == 1)
                return;

            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
                return;
            try
            {
                foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                {
                    // The placeholder row (last index) is skipped even when selected.
                    if (r.Index == DGV_voucher.Rows.Count - 1)
                    {
                    }
                    else
                        DGV_voucher.Rows.Remove(r);
                }
                row_num(DGV_voucher);
            }
            catch
            {
            }
            ((DataTable)DGV_voucher.DataSource).AcceptChanges();
        }

        /// <summary>
        /// In edit mode, copies into the current cell the nearest non-empty value above it in the
        /// same column. For example, from row 5 with rows 4 and 3 empty and row 2 holding "X", row
        /// steps from 5 to 3 and row 2's "X" is copied. Later passes of the loop no longer change
        /// row.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int row = DGV_voucher.CurrentCell.RowIndex;
                    int cell = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[row - 1].Cells[cell].Value.ToString() == string.Empty)
                            row--;
                    }
                    DGV_voucher.CurrentRow.Cells[cell].Value =
                        DGV_voucher.Rows[row - 1].Cells[cell].Value;
                    // In column 1, the neighbouring column 2 is copied from the same source row as
                    // well.
                    if (cell == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[cell].Value =
                            DGV_voucher.Rows[row - 1].Cells[cell].Value;
                        DGV_voucher.CurrentRow.Cells[cell + 1].Value =
                            DGV_voucher.Rows[row - 1].Cells[cell + 1].Value;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In edit mode, copies the current cell's value into the same column of every row below
        /// it, up to and including the final grid row.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row = DGV_voucher.CurrentCell.RowIndex;
            int cell = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = row + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[cell].Value =
                            DGV_voucher.Rows[row].Cells[cell].Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In edit mode, inserts an empty line at the current row. It appends a row to dt1, then
        /// shifts every row from the end down to x + 1 by copying the formatted text of the row
        /// above. Copied values therefore become strings.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int x = DGV_voucher.CurrentCell.RowIndex;
                // For example, with x = 2 and five rows, row 4 takes row 3 and row 3 takes row 2.
                // Row 2 is then cleared below.
                for (int i = DGV_voucher.RowCount - 1; i > x; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }

                // Column 0 is not cleared; row_num renumbers it.
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    DGV_voucher.Rows[x].Cells[i].Value = "";
                }
                row_num(DGV_voucher);
            }
        }

        /// <summary>
        /// Moves the selected row up in edit mode. row_num runs even outside edit mode, and errors
        /// such as having no selected row are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(DGV_voucher);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the selected row down. It follows the same pattern as btnMoveUp_Click.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps the cell values, column by column, of the first selected row with those of the row
        /// above. The rows themselves stay in place, so the selection index does not change during
        /// the loop. The top row is left as it is.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                int i = 0;
                for (; i < DGV_voucher.Columns.Count; i++)
                {
                    object temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value =
                        DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = temp;
                }
                int t;
                t = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                // Moves the selection up with the data, so repeated clicks keep moving the same
                // line.
                DGV_voucher.Rows[t - 1].Selected = true;
            }
        }

        private void row_down()
        {
            // Stops at Count - 2, the last data row, so a line is never swapped with the
            // placeholder row.
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                int i = 0;
                for (; i < DGV_voucher.Columns.Count; i++)
                {
                    object temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value =
                        DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = temp;
                }
                int t;
                t = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[t + 1].Selected = true;
            }
        }

        /// <summary>
        /// These context-menu items forward to the tab 0 buttons or to the matching tab 4 buttons
        /// (suffix 1), depending on the selected tab. On any other tab they do nothing.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
                btnDelRow.PerformClick();
            if (tabControl1.SelectedIndex == 4)
                btnDelRow1.PerformClick();
        }

        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
                btnInertRow.PerformClick();
            if (tabControl1.SelectedIndex == 4)
                btnInertRow1.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
                btnMoveUp.PerformClick();
            if (tabControl1.SelectedIndex == 4)
                btnMoveUp1.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
                btnMoveDown.PerformClick();
            if (tabControl1.SelectedIndex == 4)
                btnMoveDown1.PerformClick();
        }

        #endregion

        private void btnAddAttach_Click(object sender, EventArgs e)
        {

            // A voucher whose status label reads frozen cannot receive attachments.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmAddAttachToVoucher attach = new frmAddAttachToVoucher();
            attach.Doc = txtDoc.Text;
            attach.Voucher = "Pruch";
            attach.VoucherID = txtLastIntID.Text;
            attach.ShowDialog();

            // The side panel is refreshed only when it is shown and the dialog reports that an
            // attachment was added.
            if (tabControl2.Visible == true && attach.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Opens the attachment list for the current document code.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Picks a context menu from the current column. In edit mode with full-row selection, a
        /// right-click while column 0 is current shows the row menu. A right-click elsewhere shows
        /// contextMenuStrip2 whether or not editing is on.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int index = 0;
            try
            {
                // With no current cell the column index stays 0.
                index = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
            }

            if (e.Button == MouseButtons.Right && edit == 1 && index == 0 &&
                DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && index != 0)
            {
                contextMenuStrip2.Show(MousePosition);
            }
        }

        /// <summary>
        /// Cancels deletions the user starts from the grid. btnDelRow's Rows.Remove calls do not
        /// raise this event, so they still work.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Batch-deletes vouchers of the current book through frmDeleteGroup. The range and the
        /// refresh work as in btnPost_Click, after the UserCmdMsg("14", 4) and read-only checks.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("14", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" +
                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable dt = new DataTable();
                dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0) return;
                frmDeleteGroup frmDeleteGroup = new frmDeleteGroup();
                frmDeleteGroup.lblFrom1.Text = txtStartNo.Text;
                frmDeleteGroup.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frmDeleteGroup.txtBookNo.Text = txtBookNo.Text;
                frmDeleteGroup.lblVoucher.Text = "حذف جماعي لفواتير الشراء";
                frmDeleteGroup.voucher = "prush";
                frmDeleteGroup.chkAll.Text = "حذف كامل الدفتر";
                frmDeleteGroup.ShowDialog();
                if (frmDeleteGroup.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Toggles the attachments panel. Showing it saves tabControl1's geometry and gives 40% of
        /// its width to tabControl2. Hiding it restores the saved geometry.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (IsShow == false)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                // Subtracting the negated 40% moves the left edge right. For example, width 1000
                // at x 10 becomes width 600 at x 410, and tabControl2 gets width 400.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * (0.4))), tabH);
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * (0.4))), tabyL);
                tabControl2.Size = new Size(Convert.ToInt32((tabW * (0.4))), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;
                // A form must stop being top-level before it can be added to a control collection;
                // WinForms throws otherwise.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // Restores the values saved when the panel was last shown.
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Resources.image_link;
            }
        }
        /// <summary>
        /// DoEvents lets pending messages run before the first layout work. Column auto-sizing runs
        /// only on the first show, because isLoading is then cleared.
        /// </summary>
        private void frmPruchVoucher_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (isLoading)
                auto_size_col(DGV_voucher, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
            load();
            TabControl t = new TabControl();
            // Without column 5 of command "14" permission, tabs 3, 2, 6 and 8 are hidden by moving
            // them into a TabControl that is never displayed.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("14").Rows[0][5].ToString()))
            {
                //tabs 3,2,6,8
                tabPage3.Parent = t;
                tabPage2.Parent = t;
                tabPage6.Parent = t;
                tabPage8.Parent = t;
                tabControl1.Refresh();
            }
        }

        /// <summary>
        /// Replaces an empty date text, or the all-zero display text, with the current date.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if ((dtp.Text == "00/00/0000") | (dtp.Text == string.Empty))
                dtp.Value = DateTime.Now;
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing is refused while the status label reads frozen.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Marks this as a single, direct print before the printer choice. callPrint runs only
            // when the printer dialog returns select == 1.
            printGroup = false;
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }
        /// <summary>
        /// Applies the admin print rules, then prints through FastReport or through the other print
        /// path. Column 2 of the admin options being false forbids printing a voucher whose label
        /// reads "Not Posted". Column 3 being false forbids printing again once printed is true.
        /// </summary>
        public void callPrint()
        {

            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (printed && !Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // When the FastReport flag is true, the account summary is loaded first for the
            // report. The voucher is marked printed only if the report call does not throw, and
            // the second path is then skipped.
            if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                try
                {
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                    gen.set_Vocher_printed("Pruch", txtLastIntID.Text);
                    printed = true;
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                return;
            }

            // The worker's DoWork marshals straight back to the UI thread, which is still busy
            // here. The print therefore starts only once ShowDialog below begins pumping messages,
            // and Print_DoWork closes the loading form, which lets ShowDialog return.
            BackgroundWorker RunThread = null;
            RunThread = new BackgroundWorker();
            RunThread.DoWork += new DoWorkEventHandler(Print_DoWork);
            RunThread.RunWorkerAsync();
            // Hidden first because ShowDialog throws on a form that is already visible.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();

            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// Runs print() on the UI thread through Invoke. It sets the printed flag in the database
        /// and on the form only when print() does not throw, and it always closes the loading
        /// dialog opened by callPrint.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
           {

               try
               {
                   print();
                   gen.set_Vocher_printed("Pruch", txtLastIntID.Text);
                   printed = true;
               }
               catch
               {
                   frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                   frmOK.get_Ok.lblText.ForeColor = Color.Red;
                   frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                   frmOK.get_Ok.ShowDialog();
               }
               frmLoading1.get_loading.Close();



           }));

        }
    }
}
