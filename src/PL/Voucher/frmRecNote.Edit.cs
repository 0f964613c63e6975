/*
 * Runs the receipt note's life in one book: a new note gets its number and its unposted header row
 * stored at once, save rewrites the header and all of its entry lines, and browsing moves through
 * the book's notes. The handlers share the form fields dt (the book's notes), position (a
 * zero-based index into them), txtPosition (the same place counted from one) and en, which is 1
 * while a note is being entered or edited. A book must be chosen through the book button first,
 * because new, save and browsing all read txtBookNo, txtStartNo and txtDoc. Saving runs save()
 * inside a modal loading dialog, and afterwards may offer printing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    // The receipt note's new, save, edit, book and browsing buttons, as the payment note (frmPayNot)
    // has them: the receipt credits the account received from (txtAccID) and debits the cash
    // account (txtAccID1); a discount debits the discount account and credits the account.
    public partial class frmRecNote
    {
        /// <summary>Posts the note just saved: its header and its lines become 'مرحل'.</summary>
        void post_Rec_Not()
        {
            // Both calls are keyed by the Doc text, so the header and every line written under it
            // change status together.
            acc.post_rec_not_no(txtDoc.Text, "مرحل");
            acc.post_ent_deteles(txtDoc.Text, "مرحل");
            lblPost.Text = "مرحل";
            lblPost.BackColor = Color.LightBlue;
        }

        /// <summary>Editing: the browse buttons off, save on.</summary>
        void btnDisable()
        {
            // The navigation buttons are turned off while a note is open, so dt and position
            // cannot move to another note mid-edit; btnEnable restores them after a save.
            btnNew.Enabled = false; btnEdit.Enabled = false; btnDelete.Enabled = false; btnPrint.Enabled = false;
            btnNext.Enabled = false; btnBack.Enabled = false; btnfirstest.Enabled = false; btnLastest.Enabled = false;
            btnReload.Enabled = false; btnDuplicatVocher.Enabled = false; btnAddAttach.Enabled = false;
            btnSearch.Enabled = true; btnSearch1.Enabled = true;
            btnSave.Enabled = true;
        }

        /// <summary>
        /// frmOK is one shared dialog, so the colours set here stay until the next caller sets its
        /// own, as the duplicate-number warning in btnSave_Click does.
        /// </summary>
        void msg(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>A new note in the current book: its number, Doc and header row, empty fields.</summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg ends the click before anything else runs;
            // btnEdit_Click makes the same call with 3 instead of 2.
            if (gen.UserCmdMsg("3", 2)) return;
            // Column 4 of the user row is parsed as a boolean, and true means read-only;
            // Convert.ToBoolean throws if the text is not a boolean.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
                msg("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                msg("اسم المستند غير صالح\nThe Document Name is Invalid");
            else
            {
                en = 1;
                // Owner setting column 12 decides whether the date resets to now; otherwise the
                // date of the note shown before stays.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                // This runs before txtDoc is rebuilt, so it is looked up with the Doc text of the
                // note shown before; the result is the id stored with the header and every line.
                txtLastRecNotID.Text = acc.get_last_rec_no_ID(txtDoc.Text).Rows[0][0].ToString();
                // A next number of 1 means the book has no notes yet, so the book's start number is used.
                if (Convert.ToInt32(acc.get_RecNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtRecNotNo.Text = acc.get_RecNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                    txtRecNotNo.Text = txtStartNo.Text;
                // With e-invoice numbering from one, this number replaces whichever one the branch
                // above chose.
                if (Einvoice.IsDocStartFromOne()) txtRecNotNo.Text = Einvoice.LastDocSerial(txtLastRecNotID.Text);
                // For example, document name "RC", book 3 and number 15 give "RC3/15"; this text
                // keys every later header and line call.
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtRecNotNo.Text;
                txtRemarks.Clear(); txtAccID.Clear(); txtAccName.Clear(); txtAmount.Clear(); txtDeteles.Clear();
                txtCostID.Clear(); txtCostName.Clear(); txtPrj.Clear(); txtSno.Clear();
                txtAccIDDesc.Clear(); txtAccNameDesc.Clear(); txtDescAmt.Clear();
                // The cash account of the book's options is the note's other account.
                txtAccID1.Text = txtCashID.Text; txtAccName1.Text = txtCashName.Text;
                btnCrn.Text = DefultCrn; lblDescCrn.Text = DefultCrn; txtCrnEq.Text = "1";
                ChkPeriod.Checked = false; chkChecked.Checked = false;
                // The header row is inserted now, unposted and with no lines, so the book reloaded
                // on the next line already contains the new note.
                acc.add_rec_not_no(Convert.ToInt32(txtRecNotNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
                    Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastRecNotID.Text), txtBookName.Text, txtStartNo.Text);
                dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                // The new note is the book's last row; txtPosition counts from one, so five notes
                // give position 4 and "5".
                position = dt.Rows.Count - 1;
                txtPosition.Text = dt.Rows.Count.ToString();
                btnDisable();
                txtAccID.Focus();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            call_Balance();
            BL.DonglePermmision d = new BL.DonglePermmision();
            // A true result from chk_OP_Count for the note's date stops the save silently.
            if (d.chk_OP_Count(dtpDate.Value)) return;
            if (!d.Acc() && d.trial())
            {
                msg("رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء");
                return;
            }
            if (txtAccID.Text == string.Empty)
            {
                msg("يجب تحديد الحساب");
                txtAccID.Focus();
                return;
            }
            if (txtAccID1.Text == string.Empty)
            {
                msg("يجب تحديد الحساب المقابل");
                txtAccID1.Focus();
                return;
            }
            // A special number already used elsewhere only warns.
            DataTable repeat = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastRecNotID.Text, "Rec");
            // Each note already using the special number gets its own dialog; the save then goes
            // on regardless.
            for (int i = 0; i < repeat.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالسند رقم " + repeat.Rows[i][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
            call_save();
        }

        public void call_save()
        {
            // The worker only marshals save() back to the UI thread, and it can run there only
            // once ShowDialog below starts pumping messages; every path of save closes the loading
            // dialog, which lets ShowDialog return.
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += worker_DoWork;
            worker.RunWorkerAsync();
            // ShowDialog throws on a form that is already visible, so the shared loading form is
            // hidden first.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // The print prompt appears when owner setting 14 is on and the save ended posted.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                // A select of 1 is the choice to print.
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // save() reads and writes controls, so it runs on the UI thread through Invoke rather
            // than on the worker thread.
            Invoke((MethodInvoker)delegate { frmLoading1.get_loading.Update(); save(); });
        }

        /// <summary>
        /// Writes the header and the note's lines (the amount pair, then the discount pair), checks
        /// the cards, and posts when the amount and both accounts are there.
        /// </summary>
        private void save()
        {
            // The journal operation is read before the lines are deleted and rewritten, and is
            // handed to CalCardValidate later.
            string CurrentJournalVocherOP = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                CurrentJournalVocherOP = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            frmLoading1.get_loading.progressBar1.Maximum = 2;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = "2";
            int IsInvalid = 0;
            string postedOP;
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmLoading1.get_loading.Close();
                msg("اسم المستند غير صالح\nThe Document Name is Invalid");
                return;
            }
            if (txtAmount.Text == string.Empty) txtAmount.Text = "0";
            // A Doc that already has an operation keeps it; only a first save takes the last
            // operation from get_last_op.
            if (gen.Chech_op_exist(txtDoc.Text).Rows.Count > 0)
                postedOP = gen.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                postedOP = gen.get_last_op().Rows[0][0].ToString();
            try
            {
                // The header is written with "1" here and rewritten with "0" only after a
                // successful posting.
                acc.updat_rec_not_no(Convert.ToInt32(txtRecNotNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
                    Convert.ToInt32(txtBookNo.Text), "1", txtSno.Text);
                // All earlier lines of this Doc are deleted first, so a resave replaces the entry
                // instead of adding a second one.
                acc.delete_ent_for_update(txtDoc.Text);
                int no = Convert.ToInt32(txtRecNotNo.Text), id = Convert.ToInt32(txtLastRecNotID.Text);
                // The account received from is credited OtherCrnTotal and the cash account debited
                // the same; each line names the other account as its counterpart, and the typed
                // amount and rate go with them.
                if (Convert.ToDouble(txtAmount.Text) > 0)
                {
                    acc.add_rec_not_deteles(txtAccID.Text, 0, OtherCrnTotal, txtDeteles.Text, txtDoc.Text, dtpDate.Value, lblPost.Text, no, id, "no",
                        txtCostID.Text, txtPrj.Text, txtAccID1.Text, postedOP, txtSno.Text, btnCrn.Text, txtCrnEq.Text, "0", txtAmount.Text, txtBookNo.Text);
                    acc.add_rec_not_deteles(txtAccID1.Text, OtherCrnTotal, 0, txtDeteles.Text, txtDoc.Text, dtpDate.Value, lblPost.Text, no, id, "no",
                        "", "", txtAccID.Text, postedOP, txtSno.Text, btnCrn.Text, txtCrnEq.Text, txtAmount.Text, "0", txtBookNo.Text);
                }
                if (txtAccIDDesc.Text != string.Empty && Convert.ToDouble(txtDescAmt.Text) > 0)
                {
                    acc.add_rec_not_deteles(txtAccIDDesc.Text, DescCrnTotal, 0, txtDeteles.Text, txtDoc.Text, dtpDate.Value, lblPost.Text, no, id, "no",
                        txtCostID.Text, txtPrj.Text, txtAccID.Text, postedOP, txtSno.Text, "", "", "", "", txtBookNo.Text);
                    acc.add_rec_not_deteles(txtAccID.Text, 0, DescCrnTotal, txtDeteles.Text, txtDoc.Text, dtpDate.Value, lblPost.Text, no, id, "no",
                        "", "", txtAccIDDesc.Text, postedOP, txtSno.Text, "", "", "", "", txtBookNo.Text);
                }
                frmLoading1.get_loading.progressBar1.Value = 1;
            }
            catch
            {
                frmLoading1.get_loading.Close();
                msg(" لم اتمكن من حفظ كامل السند حيث يوجد اخطاء في الادخال ");
                // Any failure while writing marks the header and whatever lines were written as
                // unposted, so a partial entry is never left posted.
                acc.post_rec_not_no(txtDoc.Text, "غير مرحل");
                acc.post_ent_deteles(txtDoc.Text, "غير مرحل");
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                return;
            }
            frmLoading1.get_loading.progressBar1.Value = 2;
            frmLoading1.get_loading.Close();
            // Only detail-level cards may carry entries.
            try
            {
                // Column 2 of the card row is its kind; anything other than a detail account marks
                // the note invalid but the other checks still run, and the empty catch ignores
                // failed lookups.
                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                { msg("بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي "); IsInvalid = 1; }
                if (rec.searach_acc_by_ID(txtAccID1.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                { msg("بطاقة الحساب " + txtAccName1.Text + " ليست من نوع حساب عام تفصيلي "); IsInvalid = 1; }
                if (txtCostID.Text != string.Empty && cst.searach_coast_by_ID(txtCostID.Text).Rows[0][2].ToString() != "حساب تفصيلي")
                { msg("بطاقة مركز الكلفة " + txtCostName.Text + " ليست من نوع حساب عام تفصيلي "); IsInvalid = 1; }
            }
            catch { }
            if (txtCostID.Text == string.Empty) txtCostName.Clear();
            // These early returns, like the invalid flag, leave the lines written and the status
            // as it was when the header was written, with editing still on.
            if (gen.getCostNameInVocher("RecCachReceipt", txtBookNo.Text, txtCostID, txtCostName)) return;
            gen.AppltCostCenterToTansAction(txtCostID.Text, txtDoc.Text);
            if (gen.CalCardValidate(txtDoc.Text, CurrentJournalVocherOP)) return;
            if (IsInvalid == 1) return;
            // Posting happens only when the amount text is neither "0" nor "0.00".
            if (txtAmount.Text != "0.00" && txtAmount.Text != "0")
            {
                post_Rec_Not();
                acc.updat_rec_not_no(Convert.ToInt32(txtRecNotNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
                    Convert.ToInt32(txtBookNo.Text), "0", txtSno.Text);
            }
            else
            {
                acc.post_rec_not_no(txtDoc.Text, "غير مرحل");
                acc.post_ent_deteles(txtDoc.Text, "غير مرحل");
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
            }
            // en goes back to 0 and browsing returns, but only on the paths that reach here.
            en = 0;
            btnEnable();
            // The book is read again and the note just saved shown from storage at its place.
            dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
            // The place comes from txtPosition, so the same note stays shown: "4" gives position
            // 3, Back on, and Next on only if the book has more than four notes.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            btnBack.Enabled = btnfirstest.Enabled = position > 0;
            btnNext.Enabled = btnLastest.Enabled = position < dt.Rows.Count - 1;
            get_last_rec_not_no();
            get_last_rec_not_deteles();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                // No bound is checked here; a failure in the loaders below is swallowed by the
                // empty catch.
                position--;
                txtPosition.Text = (position + 1).ToString();
                btnBack.Enabled = btnfirstest.Enabled = position > 0;
                btnNext.Enabled = btnLastest.Enabled = true;
                get_last_rec_not_no();
                get_last_rec_not_deteles();
            }
            catch { }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = (position + 1).ToString();
                btnBack.Enabled = btnfirstest.Enabled = position > 0;
                // The count is read again from storage rather than from dt, so notes added since
                // dt was loaded are reachable.
                btnNext.Enabled = btnLastest.Enabled = position < acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1;
                get_last_rec_not_no();
                get_last_rec_not_deteles();
            }
            catch { }
        }

        /// <summary>Lets the user pick a book and then shows that book's last note.</summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmRecNotBook owner = frmRecNotBook.get_RecNotBook;
            owner.ShowDialog();
            // select 1 means a book was confirmed; closing the picker otherwise leaves the current
            // book.
            if (owner.select != 1) return;
            try
            {
                // A false result from the book password check leaves the current book in place.
                if (!gen.BookPasswordRequr(owner.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Rec")) return;
                txtBook.Text = "دفتر :" + owner.dataGridView1.CurrentRow.Cells[0].Value.ToString()
                    + " - " + owner.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtBookNo.Text = owner.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtStartNo.Text = owner.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                txtBookName.Text = owner.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                btnNew.Enabled = true;
                read_option();
            }
            catch
            {
                // Any failure here, such as the picker having no current row, disables New so no
                // note can be made without a book.
                msg("يجب اختيار / انشاء دفتر واحد على الأقل");
                btnNew.Enabled = false;
                return;
            }
            dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
            // An empty book gives position -1; Math.Max still shows "1", and Back, Edit, Delete,
            // Print, Duplicate and Attach stay off.
            position = dt.Rows.Count - 1;
            txtPosition.Text = Math.Max(position + 1, 1).ToString();
            btnBack.Enabled = btnfirstest.Enabled = position > 0;
            btnNext.Enabled = btnLastest.Enabled = false;
            btnEdit.Enabled = btnDelete.Enabled = btnPrint.Enabled = btnDuplicatVocher.Enabled = btnAddAttach.Enabled = dt.Rows.Count > 0;
            if (dt.Rows.Count > 0)
            {
                get_last_rec_not_no();
                get_last_rec_not_deteles();
            }
            else
            {
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                txtRemarks.Clear(); txtAccID1.Clear(); txtAccName1.Clear(); txtAccID.Clear(); txtAccName.Clear();
                txtAmount.Clear(); txtDeteles.Clear(); txtCostID.Clear(); txtCostName.Clear(); txtPrj.Clear(); txtRecNotNo.Clear();
            }
        }

        /// <summary>
        /// The checks in order: command permission, e-invoice rule, read-only user, reservation by
        /// another machine, audited note, frozen, posted (which may be unposted first).
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The checks run in this order and the first that fails ends the click without
            // reaching later ones.
            if (gen.UserCmdMsg("3", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            // The user row is fetched once and its columns 4, 6 and 3 are used by the checks
            // below.
            DataTable user = gen.chech_admin_user(Properties.Settings.Default.User);
            if (Convert.ToBoolean(user.Rows[0][4].ToString()))
                msg("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            else if (gen.ChkDocRes(txtLastRecNotID.Text, "RecNot").Rows.Count > 0)
                msg("السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastRecNotID.Text, "RecNot").Rows[0][0].ToString());
            else if (!Convert.ToBoolean(user.Rows[0][6].ToString()) && chkChecked.Checked)
                msg("خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام");
            else if (lblPost.Text == "مجمّد")
                msg("السند مجمّد حالياً\nDocument Status is Frozen");
            else
            {
                // A posted note must be unposted before editing: the user confirms in the
                // two-button dialog, needs the permission in column 3, and then all balances are
                // recalculated.
                if (lblPost.Text == "مرحل")
                {
                    msg("السند مرحّل حاليا\nDocument Status is Posted");
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل سند القبض رقم " + txtRecNotNo.Text;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return;
                    if (!Convert.ToBoolean(user.Rows[0][3].ToString()))
                    {
                        msg("خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام");
                        return;
                    }
                    acc.post_rec_not_no(txtDoc.Text, "غير مرحل");
                    acc.post_ent_deteles(txtDoc.Text, "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    gen.update_all_balance();
                }
                en = 1;
                btnDisable();
                // dt is reloaded from storage so that position refers to the current book contents
                // while editing.
                dt = acc.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
            }
        }
    }
}
