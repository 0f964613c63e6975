/*
 * Runs the debit note window: on Shown it picks a book, loads that book's options and shows its
 * last note, and the buttons then browse, create, edit, save, delete and print notes. dt holds the
 * book's headers and position indexes into it; every display goes through get_last_rec_not_no and
 * then get_last_rec_not_deteles, and show_book re-reads dt after each change. en marks an unsaved
 * new or edited note, and mode tells show_book whether to jump to the last note or keep position.
 * A new note's header is written at once; Save rewrites it and its lines, checks the cards and
 * posts it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    // The debit note's fields and its book, browsing, new, save, edit, delete and print, as the credit
    // note (frmCreditNote) has them. A debit note debits the account (txtAccID) with the amount and its
    // tax, credits the other account (txtAccID1) with the amount and the tax account (txtTaxID) with the tax.
    public partial class frmDebitNote
    {
        Gen gen = new Gen();
        DebitNot acc = new DebitNot();
        records rec = new records();
        Coast cst = new Coast();
        crnSetup crn = new crnSetup();
        GetAttach att = new GetAttach();
        VoucherSetting set = new VoucherSetting();
        EinvoiceCls Einvoice = new EinvoiceCls();
        /// <summary>
        /// Header rows of the current book from get_last_Debit_not_no; show_book replaces the table
        /// after every change.
        /// </summary>
        public DataTable dt = new DataTable();
        /// <summary>
        /// Account summary read for the debit account just before a print.
        /// </summary>
        DataTable summry = new DataTable();
        DataTable dtAttach = new DataTable();
        /// <summary>
        /// Zero-based row of dt on screen; txtPosition shows it plus one, and save reads it back
        /// from there.
        /// </summary>
        public int position = 0;
        public int positionAtt = 0;
        /// <summary>
        /// 1 while a new or edited note is unsaved: Reload then only re-reads options, and closing
        /// asks before leaving.
        /// </summary>
        public int en = 0;
        /// <summary>
        /// How show_book picks the row: 0 jumps to the last note, 1 keeps position as save and
        /// delete set it; the browse buttons reset it to 0.
        /// </summary>
        public int mode = 0;
        int rotate = 0;
        string QRResult = "";
        bool printGroup = false;
        string PrintMode = "print";

        public frmDebitNote()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the text in red on the shared frmOK dialog and waits until it is closed.
        /// </summary>
        void msg(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>Opens on the first book (or the book the caller set), shows its last note.</summary>
        private void frmRecNote_Shown(object sender, EventArgs e)
        {
            // The simplified edition has one fixed book 1, so no book list is read and the book
            // picker is hidden.
            if (!gen.IsSimpyfiedEddition())
            {
                DataTable books = acc.get_Debit_not_book();
                // Only in mode 0 is the first book taken; otherwise the book already in the fields
                // is kept.
                if (mode == 0 && books.Rows.Count > 0)
                {
                    txtBookNo.Text = books.Rows[0][0].ToString();
                    txtBookName.Text = books.Rows[0][1].ToString();
                    txtStartNo.Text = books.Rows[0][2].ToString();
                }
                // With no book at all, the note buttons are turned off and nothing more is loaded.
                if (txtBookNo.Text == string.Empty)
                {
                    msg("يجب اختيار / انشاء دفتر واحد على الأقل");
                    btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = btnPrint.Enabled = false;
                    return;
                }
            }
            else
            {
                txtBookNo.Text = "1"; txtStartNo.Text = "1"; txtBookName.Text = "1";
                btnBook.Visible = false;
            }
            txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
            // Options are read before the password check, so the settings tab holds this book's
            // values even if the window then closes.
            read_option();
            // A refused book password closes the window.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "DebitNot")) { Close(); return; }
            show_book();
        }

        /// <summary>Reads the book's notes and shows the one at position (the last one in mode 0).</summary>
        void show_book()
        {
            dt = acc.get_last_Debit_not_no(Convert.ToInt32(txtBookNo.Text));
            // With five notes in the book, mode 0 gives position 4 and the label shows 5; an empty
            // book gives -1, which Math.Max shows as 1.
            if (mode == 0) position = dt.Rows.Count - 1;
            txtPosition.Text = Math.Max(position + 1, 1).ToString();
            // First and back need a row before position, next and last one after it.
            btnBack.Enabled = btnfirstest.Enabled = position > 0;
            btnNext.Enabled = btnLastest.Enabled = position < dt.Rows.Count - 1;
            btnNew.Enabled = true;
            // Edit, delete, print, copy and attach need a note; New is always allowed.
            btnEdit.Enabled = btnDelete.Enabled = btnPrint.Enabled = btnDuplicatVocher.Enabled = btnAddAttach.Enabled = dt.Rows.Count > 0;
            btnSave.Enabled = false;
            // An empty book stops here, so the fields keep what they held.
            if (dt.Rows.Count == 0) return;
            get_last_rec_not_no();
            get_last_rec_not_deteles();
        }

        /// <summary>The header of row position of dt (get_last_Debit_not_no: number, id, Doc, date).</summary>
        void get_last_rec_not_no()
        {
            // Fields are cleared first so a note with fewer lines shows nothing left from the
            // previous note.
            txtRemarks.Clear(); txtAccID.Clear(); txtAccName.Clear(); txtAccID1.Clear(); txtAccName1.Clear();
            txtAmount.Clear(); txtTaxAmunt.Clear(); txtDeteles.Clear(); txtCostID.Clear(); txtCostName.Clear(); txtPrj.Clear(); txtSno.Clear();
            txtRecNotNo.Text = dt.Rows[position][0].ToString();
            txtLastRecNotID.Text = dt.Rows[position][1].ToString();
            txtDoc.Text = dt.Rows[position][2].ToString();
            dtpDate.Text = dt.Rows[position][3].ToString();
            // The unposted state stands until get_last_rec_not_deteles reads the saved state from
            // the lines.
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            // The period flag is set only when the document has a period row; otherwise it keeps
            // its last value.
            if (gen.getDocPeriodChecked(txtDoc.Text).Rows.Count > 0) ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString());
            // Reads the audited flag from the first row, so getVocherChecked has to return a row
            // for every note.
            chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastRecNotID.Text, this.Name, txtDoc.Text, txtRecNotNo.Text, txtBookNo.Text).Rows[0][0].ToString());
        }

        /// <summary>
        /// The note's lines in the order saved (0 the account, 1 the other account, 2 the tax), with the
        /// header's remarks, state and special number (columns 9 to 11).
        /// </summary>
        void get_last_rec_not_deteles()
        {
            DataTable lines = acc.get_last_Debit_not_deteles(txtDoc.Text);
            // A header without lines keeps the cleared fields and the unposted label.
            if (lines.Rows.Count == 0) return;
            txtRemarks.Text = lines.Rows[0][9].ToString();
            lblPost.Text = lines.Rows[0][10].ToString();
            // Posted shows light blue, frozen dark grey, any other state yellow.
            lblPost.BackColor = lblPost.Text == "مرحل" ? Color.LightBlue : lblPost.Text == "مجمّد" ? SystemColors.ControlDark : Color.Yellow;
            txtSno.Text = lines.Rows[0][11].ToString();
            txtAccID.Text = lines.Rows[0][1].ToString();
            txtAccName.Text = lines.Rows[0][2].ToString();
            txtDeteles.Text = lines.Rows[0][3].ToString();
            // With only one line, the other account, cost centre, project and amounts stay empty.
            if (lines.Rows.Count < 2) return;
            txtAccID1.Text = lines.Rows[1][1].ToString();
            txtAccName1.Text = lines.Rows[1][2].ToString();
            txtCostID.Text = lines.Rows[1][5].ToString();
            txtCostName.Text = lines.Rows[1][6].ToString();
            txtPrj.Text = lines.Rows[1][7].ToString();
            txtAmount.Text = lines.Rows[1][8].ToString();
            if (lines.Rows.Count > 2) txtTaxAmunt.Text = lines.Rows[2][8].ToString();
        }

        void set_option()
        {
            // Stores this book's options from the settings tab, with an empty tax rate stored as
            // "0"; Reload and closing both call it.
            set.updat_Debit_not_option(txtBookNo.Text, txtDocName.Text, "False", "False", false, btnSelectReport.Text, txtTaxID.Text,
                txtTax.Text == string.Empty ? "0" : txtTax.Text, chkAddTax.Checked, txtTaxType.Text, txtOrgin.Text, false);
        }

        /// <summary>
        /// Columns as updat_Debit_not_option writes them: 0 name, 1 cost, 2 project, 3 details, 4 report,
        /// 5 tax account, 6 its name, 7 tax rate, 8 amount includes tax, 9 tax type, 10 origin.
        /// </summary>
        void read_option()
        {
            DataTable o = set.get_Debit_not_option(txtBookNo.Text);
            // A book with no saved options leaves the option fields as they are.
            if (o.Rows.Count == 0) return;
            txtDocName.Text = o.Rows[0][0].ToString();
            btnSelectReport.Text = o.Rows[0][4].ToString();
            txtTaxID.Text = o.Rows[0][5].ToString();
            txtTaxName.Text = o.Rows[0][6].ToString();
            txtTax.Text = o.Rows[0][7].ToString();
            // Only the text "True" turns the amount-includes-tax box on.
            chkAddTax.Checked = o.Rows[0][8].ToString() == "True";
            txtTaxType.Text = o.Rows[0][9].ToString();
            txtOrgin.Text = o.Rows[0][10].ToString();
        }

        public void callPrint()
        {
            // Unposted notes print only when column 2 of the admin options is true; posted notes
            // always go on.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
                msg("خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة");
            else
            {
                // Any failure while reading the summary or building the report ends in the single
                // could-not-open message.
                try
                {
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                }
                catch { msg("تعذر فتح ملف التقارير"); }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Frozen notes are never printed from this button.
            if (lblPost.Text == "مجمّد") { msg("السند مجمّد حالياً\nDocument Status is Frozen"); return; }
            printGroup = false;
            PrintMode = "print";
            // Printing goes on only when the printer dialog returns select 1.
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
        }

        /// <summary>The checks of the credit note's delete; the note and its lines go to the recycle bin.</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Column 4 of the user row means read-only, and column 6 lets the user change audited
            // notes.
            DataTable user = gen.chech_admin_user(Properties.Settings.Default.User);
            if (Convert.ToBoolean(user.Rows[0][4].ToString()))
                msg("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            else if (gen.ChkDocRes(txtLastRecNotID.Text, "DebitNot").Rows.Count > 0)
                msg("السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastRecNotID.Text, "DebitNot").Rows[0][0].ToString());
            else if (!Convert.ToBoolean(user.Rows[0][6].ToString()) && chkChecked.Checked)
                msg("خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام");
            else if (lblPost.Text == "مجمّد")
                msg("السند مجمّد حالياً\nDocument Status is Frozen");
            else
            {
                // A posted note only gets a notice here; the delete still goes on to the
                // confirmation.
                if (lblPost.Text == "مرحل") msg("السند مرحّل حاليا\nDocument Status is Posted");
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف السند الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return;
                // The note is marked deleted, header and lines move to the recycle bin and both
                // are set unposted; update_all_balance comes last so balances are recomputed
                // without its entries.
                gen.setDocDeleted(txtDoc.Text, true);
                acc.sent_Debit_not_no_to_recycle(txtDoc.Text);
                acc.sent_ent_detles_to_recycle(txtDoc.Text);
                acc.post_Debit_not_no(txtDoc.Text, "غير مرحل");
                acc.post_ent_deteles(txtDoc.Text, "غير مرحل");
                gen.update_all_balance();
                // mode 1 keeps the clamped position: deleting the first note stays on 0, deleting
                // note 3 of 3 (position 2) shows the new last note at 1.
                mode = 1;
                position = Math.Max(position - 1, 0);
                show_book();
            }
        }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // Frozen notes take no new attachments.
            if (lblPost.Text == "مجمّد") { msg("السند مجمّد حالياً\nDocument Status is Frozen"); return; }
            frmAddAttachToVoucher f = new frmAddAttachToVoucher();
            f.Doc = txtDoc.Text;
            // The attachment is tied to the document, the voucher type and the note ID.
            f.Voucher = "DebitNot";
            f.VoucherID = txtLastRecNotID.Text;
            f.ShowDialog();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Lists the attachments of the document on screen.
            frmGetAttachVoucher frmG = new frmGetAttachVoucher();
            frmG.doc = txtDoc.Text;
            frmG.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frmG.ShowDialog();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // Options are stored first, so reading them back keeps what was typed on the settings
            // tab.
            set_option();
            // Outside editing the whole Shown path runs again, which in mode 0 takes the first
            // book; while editing only options are re-read so the unsaved note stays.
            if (en == 0) frmRecNote_Shown(this, null); else read_option();
            tabControl1.SelectedIndex = 0;
        }

        private void btnfirstest_Click_1(object sender, EventArgs e)
        {
            try
            {
                // mode 0 here means the next show_book goes to the last note; any error from
                // reading the row is swallowed.
                mode = 0;
                position = 0;
                txtPosition.Text = "1";
                btnBack.Enabled = btnfirstest.Enabled = false;
                btnNext.Enabled = btnLastest.Enabled = dt.Rows.Count > 1;
                get_last_rec_not_no();
                get_last_rec_not_deteles();
            }
            catch { }
        }

        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                // With an empty dt position becomes -1, and the row read throws after the label
                // and buttons are set; the catch swallows it.
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                btnBack.Enabled = btnfirstest.Enabled = position > 0;
                btnNext.Enabled = btnLastest.Enabled = false;
                get_last_rec_not_no();
                get_last_rec_not_deteles();
            }
            catch { }
        }

        private void frmRecNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Options are stored on every close, even one that is then cancelled.
            set_option();
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Refusing cancels the close; agreeing clears en so nothing asks again.
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true; else en = 0;
            }
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            // Non-numbers are cleared, then the value is regrouped with the decimal pattern in
            // owner column 18: if it holds "00", 1234.5 becomes "1,234.50"; an empty field fails
            // the conversion and stays empty.
            chk_numiric(txtAmount);
            try { txtAmount.Text = string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text)); }
            catch { }
        }

        private void chk_numiric(TextBox txt)
        {
            decimal num;
            // Text that is not a decimal is cleared, so an empty field means no value.
            if (!decimal.TryParse(txt.Text, out num)) txt.Clear();
        }

        private void chk_int(TextBox txt)
        {
            int num;
            if (!int.TryParse(txt.Text, out num)) txt.Clear();
        }

        private void txtAccID_Leave(object sender, EventArgs e)
        {
            // An account number with no match is cleared with its name, so save treats it as
            // missing.
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0) { txtAccID.Clear(); txtAccName.Clear(); }
        }

        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            // Same check for the other account.
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0) { txtAccID1.Clear(); txtAccName1.Clear(); }
        }

        private void txtCostID_Leave(object sender, EventArgs e)
        {
            // An unknown cost centre clears both its fields.
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0) { txtCostID.Clear(); txtCostName.Clear(); }
        }

        private void txtPrj_Leave(object sender, EventArgs e)
        {
            // A project with no row from get_prj_in_voucher is cleared.
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0) txtPrj.Clear();
        }

        void btnDisable()
        {
            // While editing, browsing and the other note actions are off and Save is the only note
            // button on.
            btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = btnPrint.Enabled = false;
            btnNext.Enabled = btnBack.Enabled = btnfirstest.Enabled = btnLastest.Enabled = false;
            btnReload.Enabled = btnDuplicatVocher.Enabled = btnAddAttach.Enabled = false;
            btnSave.Enabled = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // A read-only user (user column 4) or an empty document name stops a new note.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
                msg("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                msg("اسم المستند غير صالح\nThe Document Name is Invalid");
            else
            {
                en = 1;
                // When owner column 12 is true a new note is dated now; otherwise the picker keeps
                // its date.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                // The next ID comes from get_last_Debit_no_ID, called with the document still on
                // screen.
                txtLastRecNotID.Text = acc.get_last_Debit_no_ID(txtDoc.Text).Rows[0][0].ToString();
                // A next number of 1 means the book has no notes yet, so the book's start number is used.
                if (Convert.ToInt32(acc.get_DebitNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtRecNotNo.Text = acc.get_DebitNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                    txtRecNotNo.Text = txtStartNo.Text;
                // When the e-invoice setting numbers documents from one, its serial replaces the
                // book's number.
                if (Einvoice.IsDocStartFromOne()) txtRecNotNo.Text = Einvoice.LastDocSerial(txtLastRecNotID.Text);
                // Document name, book and number form the key every later call uses: name "DN",
                // book 2 and number 7 give "DN2/7".
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtRecNotNo.Text;
                txtRemarks.Clear(); txtAccID.Clear(); txtAccName.Clear(); txtAccID1.Clear(); txtAccName1.Clear(); txtAmount.Clear();
                txtTaxAmunt.Clear(); txtDeteles.Clear(); txtCostID.Clear(); txtCostName.Clear(); txtPrj.Clear(); txtSno.Clear();
                ChkPeriod.Checked = false; chkChecked.Checked = false;
                // The header is written now, unposted and without remarks, so the re-read dt holds
                // it as the last row and save later updates it by this document.
                acc.add_Debit_not_no(Convert.ToInt32(txtRecNotNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
                    Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastRecNotID.Text), txtBookName.Text, txtStartNo.Text);
                dt = acc.get_last_Debit_not_no(Convert.ToInt32(txtBookNo.Text));
                // position points at the new last row and the label at the row count, which save
                // converts back.
                position = dt.Rows.Count - 1;
                txtPosition.Text = dt.Rows.Count.ToString();
                btnDisable();
                txtAccID.Focus();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DonglePermmision d = new DonglePermmision();
            // When chk_OP_Count returns true the save ends without a message from here.
            if (d.chk_OP_Count(dtpDate.Value)) return;
            // A trial licence without the accounts feature may not save.
            if (!d.Acc() && d.trial())
            {
                msg("رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء");
                return;
            }
            if (txtAccID.Text == string.Empty) { msg("يجب تحديد الحساب"); txtAccID.Focus(); return; }
            if (txtAccID1.Text == string.Empty) { msg("يجب تحديد الحساب المقابل"); txtAccID1.Focus(); return; }
            double amount, tax;
            // An amount or tax that fails to parse becomes 0; an amount of 0 saves no lines and
            // leaves the note unposted.
            double.TryParse(txtAmount.Text, out amount);
            double.TryParse(txtTaxAmunt.Text, out tax);
            // A tax needs the tax account from the options, since the third line goes to it.
            if (tax != 0 && txtTaxID.Text == string.Empty)
            {
                msg("يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات الاشعارات المدينة");
                return;
            }
            save(amount, tax);
            // When owner column 14 is true, printing is offered right after a save that posted the
            // note.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
            }
        }

        /// <summary>Writes the header and the lines again, checks the cards and posts the note.</summary>
        void save(double amount, double tax)
        {
            // The journal operation is read before the lines are replaced, and CalCardValidate
            // gets it later.
            string CurrentJournalVocherOP = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                CurrentJournalVocherOP = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            // A saved note keeps its operation number; a new one takes the one get_last_op
            // returns.
            string op = gen.Chech_op_exist(txtDoc.Text).Rows.Count > 0 ? gen.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString()
                : gen.get_last_op().Rows[0][0].ToString();
            int no = Convert.ToInt32(txtRecNotNo.Text), id = Convert.ToInt32(txtLastRecNotID.Text);
            // The header is updated first with flag "1" and the shown state; it is written again
            // with "0" and the final state once the checks pass.
            acc.updat_Debit_not_no(no, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "1", txtSno.Text, tax.ToString());
            // The old lines are deleted so a re-save does not add a second set.
            acc.delete_ent_for_update(txtDoc.Text);
            if (amount > 0)
            {
                // With amount 100 and tax 15, the account is debited 115, the other account
                // credited 100 with cost centre and project, and the tax account credited 15 with
                // type, origin and rate; each line names its counter account.
                acc.add_Debit_not_deteles(txtAccID.Text, amount + tax, 0, txtDeteles.Text, txtDoc.Text, dtpDate.Value, lblPost.Text, no, id, "no",
                    "", "", txtAccID1.Text, op, txtSno.Text, "", "", "", txtBookNo.Text);
                acc.add_Debit_not_deteles(txtAccID1.Text, 0, amount, txtDeteles.Text, txtDoc.Text, dtpDate.Value, lblPost.Text, no, id, "no",
                    txtCostID.Text, txtPrj.Text, txtAccID.Text, op, txtSno.Text, "", "", "", txtBookNo.Text);
                // Without tax only two lines are written, which get_last_rec_not_deteles then
                // reads back.
                if (tax > 0)
                    acc.add_Debit_not_deteles(txtTaxID.Text, 0, tax, txtDeteles.Text, txtDoc.Text, dtpDate.Value, lblPost.Text, no, id, "no",
                        "", "", txtAccID.Text, op, txtSno.Text, txtTaxType.Text, txtOrgin.Text, txtTax.Text, txtBookNo.Text);
            }
            // Only detail-level cards may carry entries.
            int IsInvalid = 0;
            // Each account whose card is missing or not of the detail type gets its own message,
            // and the remaining steps still run before the flag is checked.
            foreach (TextBox t in new[] { txtAccID, txtAccID1 })
                if (rec.searach_acc_by_ID(t.Text, "").Rows.Count == 0 || rec.searach_acc_by_ID(t.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                {
                    msg("بطاقة الحساب " + t.Text + " ليست من نوع حساب عام تفصيلي ");
                    IsInvalid = 1;
                }
            // If getCostNameInVocher or CalCardValidate returns true, or a card was bad, the
            // method returns before posting: the lines stay written, the note is not posted and
            // editing stays on.
            if (gen.getCostNameInVocher("DebitNot", txtBookNo.Text, txtCostID, txtCostName)) return;
            // The cost centre is applied to the document's entries once the lines exist.
            gen.AppltCostCenterToTansAction(txtCostID.Text, txtDoc.Text);
            if (gen.CalCardValidate(txtDoc.Text, CurrentJournalVocherOP)) return;
            if (IsInvalid == 1) return;
            // Posted only when there is an amount, so a zero note is stored unposted.
            string post = amount > 0 ? "مرحل" : "غير مرحل";
            // Header and lines get the same state, then the header is rewritten with flag "0".
            acc.post_Debit_not_no(txtDoc.Text, post);
            acc.post_ent_deteles(txtDoc.Text, post);
            acc.updat_Debit_not_no(no, dtpDate.Value, txtRemarks.Text, post, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "0", txtSno.Text, tax.ToString());
            en = 0;
            mode = 1;
            // mode 1 with the row from the label keeps the saved note on screen after show_book
            // re-reads dt.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            show_book();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                // position is not checked here; Back is off at 0, and a bad index is swallowed by
                // the catch.
                position--;
                txtPosition.Text = (position + 1).ToString();
                btnBack.Enabled = btnfirstest.Enabled = position > 0;
                // After stepping back there is always a next row.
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
                btnNext.Enabled = btnLastest.Enabled = position < dt.Rows.Count - 1;
                get_last_rec_not_no();
                get_last_rec_not_deteles();
            }
            catch { }
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            // The book list opens modally, and only select 1 changes the book.
            frmDebitNotBook owner = new frmDebitNotBook();
            owner.ShowDialog();
            if (owner.select != 1) return;
            try
            {
                // The chosen book's password is asked before any field changes, so a refusal keeps
                // the current book.
                if (!gen.BookPasswordRequr(owner.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "DebitNot")) return;
                txtBookNo.Text = owner.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtBookName.Text = owner.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtStartNo.Text = owner.dataGridView1.CurrentRow.Cells[2].Value.ToString();
            }
            catch
            {
                // No current row in the grid ends here with the choose-a-book message.
                msg("يجب اختيار / انشاء دفتر واحد على الأقل");
                return;
            }
            txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
            // The new book's options are loaded, and mode 0 shows its last note.
            read_option();
            mode = 0;
            show_book();
        }

        /// <summary>
        /// The checks in order: e-invoice rule, read-only user, reservation by
        /// another machine, audited note, frozen, posted (which may be unposted first).
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // When EnableEdit returns true, editing is blocked before any other check.
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            DataTable user = gen.chech_admin_user(Properties.Settings.Default.User);
            if (Convert.ToBoolean(user.Rows[0][4].ToString()))
                msg("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            else if (gen.ChkDocRes(txtLastRecNotID.Text, "DebitNot").Rows.Count > 0)
                msg("السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastRecNotID.Text, "DebitNot").Rows[0][0].ToString());
            else if (!Convert.ToBoolean(user.Rows[0][6].ToString()) && chkChecked.Checked)
                msg("خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام");
            else if (lblPost.Text == "مجمّد")
                msg("السند مجمّد حالياً\nDocument Status is Frozen");
            else
            {
                // A posted note is unposted only after the user confirms and holds the unpost
                // right in user column 3.
                if (lblPost.Text == "مرحل")
                {
                    msg("السند مرحّل حاليا\nDocument Status is Posted");
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل الاشعار المدين رقم " + txtRecNotNo.Text;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return;
                    if (!Convert.ToBoolean(user.Rows[0][3].ToString()))
                    {
                        msg("خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام");
                        return;
                    }
                    // Header and lines are both set unposted, then balances are recomputed without
                    // the note's entries.
                    acc.post_Debit_not_no(txtDoc.Text, "غير مرحل");
                    acc.post_ent_deteles(txtDoc.Text, "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    gen.update_all_balance();
                }
                // From here only Save or a confirmed close leaves editing.
                en = 1;
                btnDisable();
            }
        }
    }
}
