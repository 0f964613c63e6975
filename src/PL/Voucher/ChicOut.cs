/*
 * Runs the outgoing-cheque voucher screen: it creates, edits, deletes, duplicates and saves
 * vouchers kept in books, and switches the form between an editing mode and a browsing mode. A new
 * or duplicated voucher gets its header row written through acc.add_checqueOutNo_no as soon as it
 * is started, and its detail lines are entered in dataGridView1. The edit field is 1 while a
 * voucher is being entered; call_balance, btnReload_Click and btnExit_Click branch on it. The
 * position field (0-based) and txtPosition (1-based) track which voucher of the book is shown, and
 * dt holds that book's header rows. enable_btn reserves the voucher for this machine and
 * Disable_btn releases it, so the two must run in pairs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using ALTENIX.Properties;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut : Form
    {
        /// <summary>
        /// Puts the form into editing mode: it reserves the voucher under this machine's name,
        /// marks it unposted in yellow, unlocks the entry fields and grid tools, and locks
        /// browsing, printing and the other actions that need a stored voucher. The balance refresh
        /// through gen.update_all_balance is skipped while MultiIssue is set.
        /// </summary>
        private void enable_btn()
        {
            // Returns to the first tab before the entry controls are unlocked, so that the focus
            // call at the end lands on a visible control.
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            if (!MultiIssue)
                gen.update_all_balance();
            lblRes.Visible = true;
            btnInsertOp.Enabled = false;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // The reservation is keyed by the internal ID in txtLastIntID and the form key
            // "ChicOut". btnEdit_Click and btnDelete_Click look it up through gen.ChkDocRes and
            // refuse to continue while it exists. Disable_btn clears it with the same two keys.
            gen.DocRes(txtLastIntID.Text, "ChicOut", true);
            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
            btnFreez.Enabled = false;
            btnDeleteAll.Enabled = false;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
            btnExportToExel.Enabled = false;
            btnAddAttach.Enabled = true;
            btnPrint.Enabled = false;
            txtBankName.Enabled = true;
            btnDuplicatVocher.Enabled = false;
            btnEdit.Enabled = false;
            txtEntNo.Enabled = true;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnAddNewRow.Enabled = true;
            btnSave.Enabled = true;
            btnNew.Enabled = false;
            btnDelete.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnDelRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            // A voucher in editing mode always shows the unposted status. btnEdit_Click unposts a
            // posted voucher before it gets this far.
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            txtAmount.Enabled = true;
            txtBankID.Enabled = true;
            txtChecqueNo.Enabled = true;
            txtRemarks.Enabled = true;
            txtdeteles.Enabled = true;
            dtpChecqueDate.Enabled = true;
            btnDuplicate.Enabled = true;
            btnDelRow.Enabled = true;
            btnInertRow.Enabled = true;
            btnMoveDown.Enabled = true;
            btnMoveUp.Enabled = true;
            btnBook.Enabled = false;
            rdbChecque.Enabled = true;
            rdbDaman.Enabled = true;
            txtPosition.Enabled = false;
            // Navigation stays locked while editing so the shown voucher cannot change under
            // unsaved input. Disable_btn does not turn these back on; its callers work out their
            // state from the position afterwards.
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnDuplicateAll.Enabled = true;
            btnInsertTax.Enabled = true;
            btnReturnAmount.Enabled = true;
            // Only one voucher can be issued at a time while editing; Disable_btn turns this
            // button back on.
            btnIssueMultiChic.Enabled = false;
            txtAmount.Focus();
        }

        /// <summary>
        /// Leaves editing mode: it releases the reservation, applies the accounting-period check
        /// for the current date, restores the grey background and locks every entry control. The
        /// navigation buttons are left untouched, so the caller must set them from the current
        /// position.
        /// </summary>
        private void Disable_btn()
        {
            if (!MultiIssue)
                gen.update_all_balance();
            lblRes.Visible = false;
            btnInsertOp.Enabled = true;
            // The period check runs on the current document key and date, with ChkPeriod deciding
            // whether the period limit applies, before the reservation is released.
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
            gen.DocRes(txtLastIntID.Text, "ChicOut", false);
            BackColor = SystemColors.ButtonFace;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            btnFreez.Enabled = true;
            btnDeleteAll.Enabled = true;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;
            btnExportToExel.Enabled = true;
            btnPrint.Enabled = true;
            txtBankName.Enabled = false;
            btnDuplicatVocher.Enabled = true;
            btnEdit.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnAddNewRow.Enabled = false;
            btnSave.Enabled = true;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            btnAddNewRow.Enabled = false;
            btnDelRow.Enabled = false;
            btnEmportFromExel.Enabled = false;
            btnSave.Enabled = false;
            txtAmount.Enabled = false;
            txtBankID.Enabled = false;
            txtChecqueNo.Enabled = false;
            txtRemarks.Enabled = false;
            txtdeteles.Enabled = false;
            dtpChecqueDate.Enabled = false;
            btnDuplicate.Enabled = false;
            btnDelRow.Enabled = false;
            btnInertRow.Enabled = false;
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
            btnBook.Enabled = true;
            rdbChecque.Enabled = false;
            rdbDaman.Enabled = false;
            txtPosition.Enabled = true;
            btnDuplicateAll.Enabled = false;
            btnInsertTax.Enabled = false;
            btnReturnAmount.Enabled = false;
            btnIssueMultiChic.Enabled = true;
        }

        /// <summary>
        /// Starts a new voucher in the selected book. After the permission checks it picks the next
        /// number, writes the header row to the database right away, binds an empty detail grid,
        /// fills in the default bank and then enters editing mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // UserCmdMsg returns true when command "30" is refused for this action (2 here, 3 for
            // edit, 4 for delete), and the handler then stops.
            if (gen.UserCmdMsg("30", 2)) return;
            // Column 4 of the user's row from chech_admin_user is the read-only flag; when it is
            // true, every change is blocked. The edit and delete handlers also read column 6,
            // which allows changes to checked vouchers, and column 3, which allows unposting.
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
            }
            else
            {
                // When column 12 of Point_DT is true, each new voucher takes today's date instead
                // of keeping the last date used.
                if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                    dtpDate.Value = DateTime.Now;
                // edit is set before call_balance runs further down, so the remaining-amount fill
                // in call_balance is active for the new voucher.
                edit = 1;
                txtRemarks.Clear();
                txtAmount.Clear();
                txtBankID.Clear();
                txtBankName.Clear();
                // With chkGetDeteles ticked, the detail text is kept and carries over to the next
                // voucher.
                if (!chkGetDeteles.Checked)
                    txtdeteles.Clear();
                txtChecqueNo.Clear();
                rdbChecque.Checked = true;
                // The new internal ID drives the reservation, the e-invoice serial and the
                // detail-row query below, so it must be fetched first.
                txtLastIntID.Text = acc.get_last_cecqueOutID().Rows[0][0].ToString();

                // If get_checque_no1 returns any value other than 1, that value becomes the
                // voucher number; a result of 1 means the book's start number is used. For
                // example, a result of 37 gives 37, while a result of 1 with a start number of 500
                // gives 500. The same query runs twice here.
                if (Convert.ToInt32(acc.get_checque_no1(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtEntNo.Text = acc.get_checque_no1(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                    txtEntNo.Text = txtStartNo.Text;
                // In e-invoice numbering mode, the book-based number is replaced by the serial
                // that LastDocSerial gives for the new internal ID.
                if (Einvoice.IsDocStartFromOne())
                    txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

                // The document key joins the document name, the book number and the voucher
                // number. For example, name "CO", book 3 and number 12 give "CO3/12". Posting,
                // recycling, duplicate-cheque checks and execution checks all look vouchers up by
                // this key.
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                lblPost.Text = "غير مرحل";
                // The header is inserted only after txtDoc is built, because the key is one of its
                // columns. Remarks were already cleared above, so the header is stored with empty
                // remarks.
                acc.add_checqueOutNo_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                txtRemarks.Clear();
                ChkPeriod.Checked = false;
                chkChecked.Checked = false;

                // ClearGrid
                try
                {
                    // Exceptions are ignored here because DataGridView.Rows.Clear throws while a
                    // DataSource is still bound; the unbinding on the next line then empties the
                    // grid either way.
                    dataGridView1.Rows.Clear();
                    dataGridView1.Columns.Clear();
                }
                catch { }
                dataGridView1.DataSource = null;

                // dt is reloaded with the book's headers, now including the new one, so its row
                // count gives the new voucher's position below.
                dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                dt1 = acc.get_last_checquOut_deteles(txtLastIntID.Text);
                // Ten blank rows are appended to the detail table that was loaded for the new ID,
                // giving the user empty lines to fill in.
                for (var i = 0; i < 10; i++)
                    dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                write();
                // The new voucher is shown as the last of the book, so its 1-based position is the
                // header count. If that count cannot be read, the position falls back to "1".
                try
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                // Account setting "13" supplies the default bank: column 0 holds its ID and column
                // 1 its name. The query runs once for each column.
                txtBankID.Text = rec.get_acc_setting("13").Rows[0][0].ToString();
                txtBankName.Text = rec.get_acc_setting("13").Rows[0][1].ToString();
                call_balance();
                enable_btn();
            }
        }

        /// <summary>
        /// Moves the shown voucher into editing mode after it passes the permission, reservation,
        /// frozen, executed-cheque and checked-voucher tests. A posted voucher is unposted first,
        /// but only if the user confirms and holds the unposting right.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("30", 3)) return;
            // EnableEdit returning true for the current status ends the handler with no further
            // checks.
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "ChicOut").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "ChicOut").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // A cheque whose execution record has the collected status in its third column can
                // no longer be changed. The record is queried once for the row count and again for
                // the status.
                if (rec.getCheqToExcute(txtDoc.Text).Rows.Count > 0)
                {
                    if (rec.getCheqToExcute(txtDoc.Text).Rows[0][2].ToString() == "حصّل")
                    {
                        frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً\nCheque Exeucted Currently";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                }
                // A checked voucher can only be edited by users whose column 6 right is true.
                if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    #region UnPosting

                    // A posted voucher first gets a warning, then a yes/no prompt. Unposting needs
                    // column 3 of the user's rights and resets the details before the header.
                    // Declining the prompt ends the edit.
                    if (lblPost.Text == "مرحل")
                    {
                        frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
                            {
                                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return;
                            }
                            acc.post_checqueOut_deteles(txtDoc.Text, "غير مرحل");
                            acc.post_chequeOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                            lblPost.Text = "غير مرحل";
                            lblPost.BackColor = Color.Yellow;
                        }
                        else
                            return;
                    }

                    #endregion UnPosting

                    // A grid with no rows is refilled from dt1 plus ten blank rows, so there are
                    // lines to type into.
                    if (dataGridView1.Rows.Count == 0)
                    {
                        for (var i = 0; i < 10; i++)
                            dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                    }
                    // dt is refreshed so the book's header list is current when editing ends.
                    dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                    resize_dgv(dataGridView1);
                    row_num(dataGridView1);
                    edit = 1;
                    write();
                    enable_btn();
                }
            }
        }

        /// <summary>
        /// Moves the shown voucher and its details to the recycle bin after permission,
        /// reservation, checked-voucher and frozen tests plus a confirmation. It then steps the
        /// position back and reloads the voucher now at that position.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("30", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "ChicOut").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "ChicOut").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Here a posted status only shows a warning; the flow still goes on to the
                // executed-cheque check and the confirmation.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                if (rec.getCheqToExcute(txtDoc.Text).Rows.Count > 0)
                {
                    if (rec.getCheqToExcute(txtDoc.Text).Rows[0][2].ToString() == "حصّل")
                    {
                        frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً\nCheque Exeucted Currently";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف القيد الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Order: the document is flagged as deleted, its header and detail rows go to
                    // the recycle bin, and then both are reset to the unposted status.
                    gen.setDocDeleted(txtDoc.Text, true);
                    acc.sent_chicOut_no_to_recycle(txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(txtDoc.Text);
                    acc.post_checqueOut_deteles(txtDoc.Text, "غير مرحل");
                    acc.post_chequeOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    // position is 0-based and txtPosition shows position + 1. For example,
                    // deleting at position 4 moves to position 3 and shows "4". Deleting the first
                    // voucher gives -1, which is pulled back to 0 ("1") when headers remain.
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }

                    // recycle bin icon
                    if (gen.recycle().Rows.Count > 0)
                        frmMain.get_main.btnRecycle.Image = Resources.bin_blue_icon;
                    else
                        frmMain.get_main.btnRecycle.Image = Resources.bin_blue_full_icon;

                    // When no voucher remains, the box is pinned to 1 and actions that
                    // need a displayed voucher are disabled.
                    if (!(Convert.ToInt32(txtPosition.Text) > 0))
                    {
                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnExportToExel.Enabled = false;
                    }
                    // The navigation state is rebuilt from the new position because Disable_btn
                    // does not manage these buttons.
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // These two tests compare the 1-based text with dt.Rows.Count - 1, and the
                    // second overrides the first. With 5 headers and "4", the first disables Next
                    // and Last and the second enables them again. With "5", only the first applies
                    // and they stay disabled.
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

                    // At the first voucher there is nothing before it, so Back and First are
                    // disabled.
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    // The header and details at the new position are loaded; any failure, such as
                    // an empty book, is ignored and leaves the form as it is.
                    try
                    {
                        get_last_ent_no();
                        get_last_checquOut_deteles();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the form options. Outside editing the whole voucher is reloaded through load();
        /// while editing, only read_col_option runs. Navigation is locked first and left for the
        /// loading code to set.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0)
                load();
            else
                read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Creates a new voucher that copies the shown one into a book the user picks. The grid
        /// lines are kept, but their amounts and attachment numbers are cleared, and a new header
        /// is written under the new number.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("30", 2)) return;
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
                    frmChequeOutBook frm1 = new frmChequeOutBook();
                    frm1.ShowDialog();
                    try
                    {
                        if (frm1.select == 1)
                        {
                            // A book protected by a password stops the duplication when
                            // BookPasswordRequr returns false.
                            if (!gen.BookPasswordRequr(frm1.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "ChicOut"))
                            {
                                return;
                            }
                            // The picked row gives the book number in cell 0, its name in cell 1
                            // and its start number in cell 2.
                            txtBook.Text = "دفتر :" + frm1.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frm1.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frm1.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frm1.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frm1.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            // Amounts in column 1 are cleared on every row except the last, so the
                            // copy starts with no values.
                            for (var i = 0; i < dataGridView1.Rows.Count - 1; i++)
                                dataGridView1.Rows[i].Cells[1].Value = "";
                            read_option();
                            read_col_option();
                        }
                    }
                    catch { }
                    if (frm1.select == 0) return;
                    if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                        dtpDate.Value = DateTime.Now;
                    edit = 1;
                    txtLastIntID.Text = acc.get_last_cecqueOutID().Rows[0][0].ToString();

                    if (Convert.ToInt32(acc.get_checque_no1(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_checque_no1(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else
                        txtEntNo.Text = txtStartNo.Text;

                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

                    // The period check is first run without the period limit on the old key,
                    // before txtDoc is rebuilt for the new voucher. After the insert it runs again
                    // on the new key with ChkPeriod.
                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, false);
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    // enable_btn runs after txtLastIntID has the new ID, so the reservation is
                    // made for the copy and not for the source voucher.
                    enable_btn();
                    acc.add_checqueOutNo_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked); // check period date
                    //clear attach no
                    for (var i = 0; i < dataGridView1.Rows.Count - 1; i++)
                        dataGridView1.Rows[i].Cells[8].Value = "";
                    // call_balance runs with edit already 1, so the cleared amounts can be
                    // refilled with the remaining amount.
                    write();
                    call_balance();
                    try
                    {
                        // As in btnNew_Click, the copy is placed last in its book, and the
                        // position falls back to "1" on failure.
                        txtPosition.Text = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
                }
            }
        }

        /// <summary>
        /// Sums column 1 over every grid row except the last into txtDebitTotal and formats it with
        /// group separators. In editing mode it then puts the cheque amount minus that total into
        /// the current row's empty column 1 cell. For example, an amount of 1000 with lines of 400
        /// and 250 gives a total of 650, and 350 is filled in.
        /// </summary>
        private void call_balance()
        {
            try
            {
                var result1 = 0.0;
                // With one grid row or none, the loop body never runs and the earlier total text
                // is reformatted unchanged.
                for (var i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        result1 += Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    txtDebitTotal.Text = result1.ToString();
                }
                txtDebitTotal.Text =
                    Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(txtDebitTotal.Text)));
            }
            catch { }
            var x = dataGridView1.CurrentCell.ColumnIndex;

            if (edit == 1)
            {
                balance = txtDebitTotal.Text;
                string x1 = txtAmount.Text;
                // An empty amount counts as 0, so with lines totalling 650 the remainder becomes
                // -650.
                if (x1 == string.Empty)
                    x1 = "0";
                currentBalance = Convert.ToDouble(x1);
                try
                {
                    currentBalance = Convert.ToDouble(x1) -
                        Convert.ToDouble(balance);
                }
                catch
                {
                    currentBalance = Convert.ToDouble(x1);
                }
                // The fill happens only when something remains, column 1 is the current column,
                // its cell is empty and the current row is not the last one. Cells the user has
                // already typed are never overwritten.
                if (currentBalance != 0 && x == 1 &&
                    dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty &&
                    dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                    dataGridView1.CurrentRow.Cells[1].Value = currentBalance.ToString();
            }
        }

        /// <summary>
        /// While editing, this asks whether to discard the changes. On yes it reloads the voucher,
        /// leaves editing mode and rebuilds navigation, but the form stays open. Outside editing it
        /// closes the form.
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
                    read();
                    dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                    Disable_btn();
                    // txtPosition is 1-based, so position is set one lower. For example, "3" gives
                    // position 2.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // This uses the same pair of tests as btnDelete_Click, where the second test
                    // overrides the first.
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
                    // edit is cleared last, after read() and Disable_btn have run while it was
                    // still 1.
                    edit = 0;
                }
            }
            else Close();
        }

        /// <summary>
        /// Checks the licence, the document name, the bank and duplicate cheque numbers before
        /// saving. chk_OP_Count returning true stops the save without a message here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var Dongle = new BL.DonglePermmision();
            if (Dongle.chk_OP_Count(dtpDate.Value)) return;
            // The save is refused only when the licence lacks the accounting feature and trial()
            // also returns true.
            if (Dongle.Acc() == false && Dongle.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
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
            }
            else if (string.IsNullOrEmpty(txtBankID.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم البنك";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {
                DataTable dt = new DataTable();
                // A row returned for this cheque number from another document shows that cheque
                // number, its document and its date (columns 0 to 2), and the user must confirm to
                // go on.
                dt = rec.ChicChequeNODuplicate(txtChecqueNo.Text, txtDoc.Text);
                if (dt.Rows.Count > 0)
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "رقم الشيك " + dt.Rows[0][0].ToString() + " موجود بالسند " + dt.Rows[0][1].ToString() + "  تاريخ الشيك " + dt.Rows[0][2].ToString() + " متابعة ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return;
                }

                call_save();
            }
        }

        /// <summary>
        /// Starts save() through a BackgroundWorker and blocks on the modal loading dialog until it
        /// closes. Then, if column 14 of Point_DT is true and the voucher is posted, it offers to
        /// print.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker bgw = null;
            bgw = new BackgroundWorker();
            bgw.DoWork += worker_DoWork;
            bgw.RunWorkerAsync();
            // The loading form is hidden first because ShowDialog throws when the form is already
            // visible.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            if (Convert.ToBoolean(Point_DT.Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                // callPrint runs only when the printer dialog reports select == 1.
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        /// <summary>
        /// Runs on the worker thread but passes all of its work to Invoke, so save() runs on the UI
        /// thread. WinForms requires controls to be touched only from the thread that created them.
        /// The modal loading dialog keeps that thread pumping messages, so the invoked call can
        /// run.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke(new MethodInvoker(delegate
            {
                frmLoading1.get_loading.Update();
                try { save(); }
                catch (Exception ex)
                {
                    // On failure the loading dialog is closed if it is still showing, which ends
                    // the ShowDialog wait in call_save. The error text is then shown in the
                    // message form.
                    if (frmLoading1.get_loading.Visible) frmLoading1.get_loading.Close();
                    Cursor.Current = Cursors.Default;
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }
    }
}
