/*
 * Runs the receipt voucher form. frmRecNote_Load hides some controls first, then frmRecNote_Shown
 * calls Load1. Load1 checks the user's flags and picks a voucher book, either from a dialog, from
 * the first stored book, from the fields already on the form, or a fixed book "1". It then loads
 * that book's vouchers into dt and sets position and the navigation buttons. The other handlers
 * work on the voucher that dt, position, txtBookNo and txtDoc point to. Status checks read the
 * Arabic text in lblPost, which lblPost_TextChanged mirrors into lblPostEn as Posted, Not Posted
 * or Frozen.
 */
using System;
 using System.Linq;
 using System.Windows.Forms;
using System.Resources;
 using System.Data;
 using System.Drawing;
 using System.Data.SqlClient;
using ALTENIX.PL.Account;
using ALTENIX.PL.Account.AccStatment;
using ALTENIX.Properties;

 namespace ALTENIX.PL.Voucher
{
    public partial class frmRecNote : Form
    {
        /// <summary>
        /// Load1 works in order: permission flags, default currency, book choice, book password,
        /// then the voucher list. If the password check fails the form closes before any voucher
        /// data is read.
        /// </summary>
        private void Load1()
        {
            pointDT = gen.get_owner();
            // The admin-user row is fetched again for each flag read here. A false value in column
            // 6 stops this user from changing the checked box.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;
             // Only the English interface shows lblPostEn; the Arabic status label stays visible
             // in both languages.
             if (ALTENIX.Properties.Settings.Default.language == "en")
                {
                   lblPostEn.Visible = true;
                }

            // A false value in column 8 locks the cash account, so it can be changed neither by
            // typing nor through btnSearch5.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][8].ToString()))
            {
                btnSearch5.Enabled = false;
                txtCashID.Enabled = false;
            }

            // The default currency code is read from the first cell and shown on btnCrn until
            // btnCrn_Click picks another.
            DefultCrn = crn.getDeffultCrn().Rows[0][0].ToString();
            btnCrn.Text = DefultCrn;

            // Update repaints the form before the dialogs and queries below. KeyPreview lets the
            // form receive key events before the focused control does.
            Update();
            BringToFront();
            Focus();
            KeyPreview = true;

            // There are three ways to pick a book: the full edition asks through a dialog or
            // reuses a stored book, and the simplified edition uses a fixed book "1".
            if (!gen.IsSimpyfiedEddition())
            {
                // Because && binds tighter than ||, the dialog opens when the first book row has
                // an empty second cell, or when owner column 8 is "True" and mode is 0 and txtDoc
                // is empty, all three together.
                if (book.get_books("5").Rows[0][1].ToString() == string.Empty || (gen.get_owner().Rows[0][8].ToString() == "True" && mode == 0) && txtDoc.Text==string.Empty)
                {
                    // The shared book dialog reports its result in select: 1 fills the book fields
                    // from the grid's current row, and 0 shows a notice and disables the voucher
                    // actions.
                    frmRecNotBook.get_RecNotBook.ShowDialog();
                    if (frmRecNotBook.get_RecNotBook.select == 1)
                    {
                        // If reading the grid's current row fails, the catch shows the same notice
                        // as a cancelled choice and disables New, Edit, Delete, Print and Attach.
                        try
                        {
                            if (ALTENIX.Properties.Settings.Default.language == "ar")
                                txtBook.Text = "دفتر :"
                                    +
                                    frmRecNotBook.get_RecNotBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            if (ALTENIX.Properties.Settings.Default.language == "en")
                                txtBook.Text = "Book :"
                                   +
                                   frmRecNotBook.get_RecNotBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                             // The caption joins the number and the name. For example, book 3
                             // named Main gives "Book :3 - Main" in English.
                             txtBook.Text += " - " + frmRecNotBook.get_RecNotBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                          
                            // Cell 0 goes to txtBookNo, cell 1 to txtBookName and cell 2 to
                            // txtStartNo. Later steps read txtBookNo as an integer.
                            txtBookNo.Text = frmRecNotBook.get_RecNotBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmRecNotBook.get_RecNotBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();

                            txtBookName.Text = frmRecNotBook.get_RecNotBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            btnNew.Enabled = true;

                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            btnSearch.Enabled = false;
                            btnSearch1.Enabled = false;

                            btnDuplicatVocher.Enabled = true;
                            btnReload.Enabled = true;
                            btnAddAttach.Enabled = true;
                            // read_option runs only after the book fields are set, here and in the
                            // other two book paths. It does not run when no book was chosen.
                            read_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnAddAttach.Enabled = false;

                        }

                    }
                    // A cancelled choice disables Duplicate and Reload as well as the buttons
                    // disabled in the catch above. The form stays open with no book.
                    if (frmRecNotBook.get_RecNotBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;

                        btnDuplicatVocher.Enabled = false;
                        btnReload.Enabled = false;
                        btnAddAttach.Enabled = false;

                    }
                }
                else
                {

                        // A new voucher (mode 0) takes the first row of get_books("5"), querying
                        // once per field. In any other mode the book number and name already on
                        // the form are kept and only the caption is rebuilt.
                        if (mode == 0)
                        {
                            if (ALTENIX.Properties.Settings.Default.language == "ar")
                                txtBook.Text = "دفتر :"
                                    +
                                    book.get_books("5").Rows[0][0].ToString();
                            if (ALTENIX.Properties.Settings.Default.language == "en")
                                txtBook.Text = "Book :"
                                   +
                                   book.get_books("5").Rows[0][0].ToString();
                            txtBook.Text += " - " + book.get_books("5").Rows[0][1].ToString();
                            txtBookNo.Text = book.get_books("5").Rows[0][0].ToString();

                            txtStartNo.Text = book.get_books("5").Rows[0][2].ToString();

                            txtBookName.Text = book.get_books("5").Rows[0][1].ToString();
                        }
                        else
                        {
                            if (ALTENIX.Properties.Settings.Default.language == "ar")
                                txtBook.Text = "دفتر :"
                                    + txtBookNo.Text + " - " + txtBookName.Text;
                            if (ALTENIX.Properties.Settings.Default.language == "en")
                                txtBook.Text = "Book :"
                                   +
                                   txtBookNo.Text + " - " + txtBookName.Text;

                        }
                        read_option();
                    
                }
            }
            else
            {
                // The simplified edition hides the book button and sets the number, start number,
                // name and caption all to "1".
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }

            // BookPasswordRequr gets the book number and "Rec". A false result closes the form,
            // and the return skips all voucher loading.
            if (!gen.BookPasswordRequr(txtBookNo.Text,"Rec")) {
                Close();
                return;
            }

            // Any exception in this block is swallowed, for example Convert.ToInt32 on a book
            // number that is not numeric. The date default and the tab step after the catch still
            // run.
            try
            {
                // dt holds the book's vouchers in navigation order. position is a zero-based index
                // into dt and txtPosition shows it one-based. For example, 12 rows in mode 0 give
                // position 11 and txtPosition "12".
                dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                if (mode == 0)
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }
                // An empty book gives position -1 and so "0". The display is raised to "1" while
                // position stays -1.
                if (txtPosition.Text == "0") txtPosition.Text = "1";
                // These checks only enable buttons. Next and Last turn on when rows follow the
                // shown one, and Back and First when it is past the first row.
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

                // When opened from the cost tree, this starts a new voucher instead of showing the
                // last one. The flag is cleared so a later reload does not repeat it. This return
                // also skips the date reset and the tab-permission step at the end of the method.
                if (IsAddFromCastTree)
                {
                    // New is clicked first and the account fields are filled after it. The flag is
                    // cleared before returning.
                    btnNew.PerformClick();
                    if (IsAddSec)
                    {
                        txtAccID.Text = AccIDFromCastTree;
                        txtAccName.Text = AccNameFromCastTree;

                        // The account summary is queried up to three times. The balance label
                        // shows the first cell, and an empty cell gives the zero-balance text
                        // instead.
                        if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0 && txtAccID.Text != string.Empty)
                        {
                            lblBalance.Visible = true;
                            lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                            if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == string.Empty) lblBalance.Text = "الرصيد صفر";
                        }
                    }
                    IsAddFromCastTree = false;
                    return;
                }

                // Edit, Delete, Print, Duplicate and Attach are usable only when the book already
                // holds vouchers.
                if (dt.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;
                }

                // The current voucher's header and detail loaders run only when dt has rows, so
                // position is a valid index here.
                if (dt.Rows.Count > 0)
                {
                    get_last_rec_not_no();
                    get_last_rec_not_deteles();
                }
            }
            catch
            {
            }
            // An empty date or the all-zero placeholder is replaced with the current date.
            dateTextValidate(dtpDate);
            // Moving tabPage2 into a TabControl that is never added to the form takes the page out
            // of tabControl1, which hides it when the column 5 flag for command "3" is false.
            TabControl tab = new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("3").Rows[0][5].ToString()))
            {
                tabPage2.Parent = tab;
                tabControl1.Refresh();
            }
        }

        /// <summary>
        /// Load1 runs on Shown, after the form is first displayed. DoEvents lets pending paint
        /// messages run so the form is drawn before Load1's dialogs and queries.
        /// </summary>
        private void frmRecNote_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            Load1();
        }

        /// <summary>
        /// Both placeholder forms count as no date. The non-short-circuit | evaluates both
        /// comparisons, which has no side effect here.
        /// </summary>
        void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;

        }

        /// <summary>
        /// Group delete stops when UserCmdMsg("3",4) returns true, or when the read-only flag in
        /// column 4 is set. It also stops when the book has no vouchers.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("3",4)) return ;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable dt1 = new DataTable();
            dt1 = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
            if (dt1.Rows.Count == 0) return;
            frmDeleteGroup frm = new frmDeleteGroup();
            frm.lblFrom1.Text = txtStartNo.Text;
            // The range runs from the book's start number to column 0 of dt's last row.
            frm.lblEntCount.Text = dt1.Rows[dt1.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            frm.lblVoucher.Text = "حذف جماعي لسندات القبض";
            frm.voucher = "rec";
            frm.chkAll.Text = "حذف كامل الدفتر";
            // On confirmation (select 1) every balance is recalculated, then Reload is clicked so
            // dt and the navigation match the remaining vouchers.
            frm.ShowDialog();
            if (frm.select == 1) {
                gen. update_all_balance();
                btnReload.PerformClick();
            }
        }

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // The status comes from lblPost's text, so this check is only as current as the last
            // voucher load.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                // PrintMode is set before callPrint; group printing sets it to "print" instead.
                PrintMode = "prevew";
                callPrint();

            }
        }

        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            AccSummary f = new AccSummary();
            // The statement opens only when the account has summary rows. Otherwise the click does
            // nothing.
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                f.AccID = txtAccID.Text;
                f.ShowDialog();
            }
        }

        private void frmRecNote_Load(object sender, EventArgs e)
        {
            // Load fires before Shown, so these controls are already hidden when Load1 runs.
            // Without currency permission every currency control is hidden.
            if (!Spec.CRNPermission())
            {
                lblCrnName.Visible = false;
                btnCrn.Visible = false;
                lblEqu.Visible = false;
                txtCrnEq.Visible = false;
                lblDescCrn.Visible = false;
            }

            // When Einvoice.EnableDelete() returns true, the delete, sort, sort-check, post and
            // unpost-all buttons are hidden.
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }

        }

        /// <summary>
        /// Freeze works as a toggle. It needs a non-empty book, a user without the read-only flag
        /// and a voucher that is not posted. A frozen voucher is offered unfreezing and any other
        /// is offered freezing.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dt1 = new DataTable();
            dt1 = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
            if (dt1.Rows.Count == 0) return;
          
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (lblPost.Text != "مجمّد")
            {

                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The voucher header and its entry details get the same status text. dt is
                    // then reloaded and the first tab selected.
                    acc.post_rec_not_no(Convert.ToString(txtDoc.Text), "مجمّد");

                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");

                    lblPost.Text = "مجمّد";
                    lblPost.BackColor = SystemColors.ControlDark;
                    dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                    // Without this return the next block would see the label already frozen and at
                    // once offer to unfreeze.
                    return;
                }
            }
            if (lblPost.Text == "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Unfreezing always sets the not-posted text and a yellow background, whatever
                    // the status was before freezing.
                    acc.post_rec_not_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;

                }
            }
        }

        /// <summary>
        /// The focused text box is highlighted yellow and txt_leave sets it back to white. The cast
        /// throws InvalidCastException if either handler is attached to something other than a
        /// TextBox.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// The catch covers a confirmed dialog with no report selected, where SelectedItem is null.
        /// It also swallows any failure in set_option.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_option();
                }
            }
            catch { }
        }

        /// <summary>
        /// Group print offers the range from the first to the last voucher number in dt. It prints
        /// from the From voucher up to the To number, stopping at the first frozen voucher.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لسندات القبض";
            frmPrintAll.get_printAll.ShowDialog();

            if (frmPrintAll.get_printAll.select == 1)
            {
                printGroup = true;
                PrintMode = "print";
                // Single quotes in the From text are doubled for the DataTable.Select filter. For
                // example, 105 gives RecNotNo = '105', and no match ends the print without
                // printing.
                DataRow[] dr = dt.Select("RecNotNo = '" + frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                if (dr.Length == 0) return;
                // Column 10 of the matched row is used as the one-based position of the start
                // voucher.
                txtPosition.Text = dr[0][10].ToString();
                try
                {
                    // The position is clamped into 1..row count, and the buttons at each end are
                    // set. For example, with 8 rows a value of 9 becomes 8, with Next and Last
                    // disabled.
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {

                    }
                    else
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }

                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {

                    }
                    else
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
                    // The zero-based position is derived from the clamped display before the
                    // voucher is loaded.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_rec_not_no();
                    get_last_rec_not_deteles();
                }
                catch { }
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                callPrint();
                // Each pass clicks Next and prints. The loop ends only once txtRecNotNo, as
                // reloaded by Next, reaches the To number; for example, From 105 To 107 prints
                // 105, 106 and 107.
                while (Convert.ToInt32(txtRecNotNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                {
                    btnNext.PerformClick();
                    if (lblPost.Text == "مجمّد")
                    {
                        frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    callPrint();
                }
            }
        }

        private void txtSno_Leave(object sender, EventArgs e)
        {
            DataTable dt1 = new DataTable();
            // The current voucher ID is passed with the typed number and "Rec". A message is shown
            // for each row returned, naming the voucher that holds the number.
            dt1 = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastRecNotID.Text, "Rec");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالسند رقم " + dt1.Rows[i][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the check box updates the period state for txtDoc at once, using the date
            // in the picker.
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
        }

        private void lblPost_TextChanged(object sender, EventArgs e)
        {
            // Only the three known status texts update lblPostEn; any other text leaves it
            // unchanged.
            if(lblPost.Text=="مرحل" )lblPostEn.Text="Posted";
            if (lblPost.Text=="غير مرحل") lblPostEn.Text = "Not Posted";
            if (lblPost.Text == "مجمّد") lblPostEn.Text = "Frozen";
            
        }

        private void lblPost_BackColorChanged(object sender, EventArgs e)
        {
            // This keeps the English status label's colour matched to the Arabic one, including
            // the grey and yellow set by freezing.
            lblPostEn.BackColor = lblPost.BackColor;
        }

        /// <summary>
        /// IsShow tracks whether the attachment panel is open. Opening saves tabControl1's bounds
        /// in tabxL, tabyL, tabH and tabW, and closing restores them exactly.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                // tabControl1 shrinks to 60% of its width and moves right by 40%, since
                // subtracting the negative adds. For example, width 1000 at x 10 becomes width 600
                // at x 410, and tabControl2 gets width 400.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.4)), tabH);
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);

            
                tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;

                // TopLevel must be false before a Form can be added to another control's Controls
                // collection. Docking fills tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width,tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
               
                DocNovigatAttach.Doc = txtDoc.Text;
              
                DocNovigatAttach.Show();

                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                // The document is set again just before get_attachNovigate, so the list loads for
                // the voucher currently shown.
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();

            }
            else
            {
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Resources.image_link;

            }
        }

        private void btnSearch2_Click(object sender, EventArgs e)
        {
            // The shared search form is put in mode 1 and the typed ID is stored in the AccID
            // setting before it opens. Only a confirmed pick (select 1) copies cell 0 and cell 1
            // back.
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccIDDesc.Text != string.Empty) ALTENIX.Properties.Settings.Default.AccID = txtAccIDDesc.Text;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccIDDesc.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccNameDesc.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void txtAccIDDesc_Leave(object sender, EventArgs e)
        {
            // An ID that matches no account clears both the ID and the name, so an unknown account
            // cannot stay in the field.
            if (rec.Search_acc_name(txtAccIDDesc.Text).Rows.Count == 0)
            {
                txtAccIDDesc.Clear();
                txtAccNameDesc.Clear();
            }
        }

        private void txtDescAmt_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtDescAmt);
            try
            {
                // The text of owner column 18 is placed after the decimal point of the format. For
                // example, "00" gives "{0:#,0.00}" and 1234.5 becomes "1,234.50". Non-numeric text
                // makes ToDecimal throw, and the text is left as chk_numiric left it.
                txtDescAmt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtDescAmt.Text)));
            }
            catch { }

        }
        
        private void txtAccIDDesc_KeyDown(object sender, KeyEventArgs e)
        {
           // A new search form is built on every key press, but only Enter shows it, with the
           // typed ID as the search text.
           frmAccNameSearch frm = new frmAccNameSearch();
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    frm.txtSearch.Text = txtAccIDDesc.Text;
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        txtAccIDDesc.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtAccNameDesc.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
            }
            catch { }
        }

        private void btnCrn_Click(object sender, EventArgs e)
        {
            frmCurrencyList frm = new frmCurrencyList();
          
            frm.ShowDialog();

            if (frm.select == 1)
            {
                // Cell 0 fills both the button and lblDescCrn, and cell 2 fills txtCrnEq.
                // call_Balance runs even when the dialog is cancelled.
                btnCrn.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                txtCrnEq.Text = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                lblDescCrn.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
            call_Balance();
        }

        private void txtCrnEq_Leave(object sender, EventArgs e)
        {
            // call_Balance runs after the numeric check, so it works on the text that chk_numiric
            // left.
            chk_numiric(txtCrnEq);
            call_Balance();
        }

        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable dt1 = new DataTable();
            dt1 = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Opening the journal needs the menu permission flag in column 16 of the user's row.
            if (!Convert.ToBoolean(dt1.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (txtDoc.Text == string.Empty) return;
            // frmMain keeps one journal window. An open one is closed and replaced so the new one
            // shows this document with stat 0 as an MDI child.
            if (ALTENIX.PL.frmMain.get_main.journal==null)
            {
                ALTENIX.PL.frmMain.get_main.journal = new frmJournalReprt();
                 ALTENIX.PL.frmSearchOption.frm = null;
                 ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                 ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                 ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                 ALTENIX.PL.frmMain.get_main.journal.Show();
            }
            else
            {
                ALTENIX.PL.frmMain.get_main.journal.Close();
                ALTENIX.PL.frmMain.get_main.journal = new frmJournalReprt();
                 ALTENIX.PL.frmSearchOption.frm = null;
                 ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                 ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                 ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                 ALTENIX.PL.frmMain.get_main.journal.Show();
            }
        }

        private void btnSearch5_Click(object sender, EventArgs e)
        {
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            // This is the same lookup as btnSearch2_Click, but for the cash account. A confirmed
            // pick also calls set_option.
            if (txtCashID.Text != string.Empty) ALTENIX.Properties.Settings.Default.AccID = txtCashID.Text;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtCashID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtCashName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_option();
            }
        }

        private void txtCashID_Leave(object sender, EventArgs e)
        {
            // A cash ID with no matching account clears both cash fields.
            if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 0)
            {
                txtCashID.Clear();
                txtCashName.Clear();
            }
        }

        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword frm = new frmBookPassword();
            // The password form opens in set mode for the current book and "Rec", and only when a
            // book number exists.
            if (txtBookNo.Text == string.Empty) return;
            frm.SetPassord = true;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "Rec";
            frm.ShowDialog();
        }

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            // The fast report form gets the current book with voucher type "RecCachReceipt" and
            // RptNum1 set.
            if (txtBookNo.Text == string.Empty) return;
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "RecCachReceipt";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "سند القبض";
            frm.ShowDialog();
        }



    }
}
