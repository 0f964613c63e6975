/*
 * Posts a point-of-sale session's prepared journal lines as one accounting voucher and then closes
 * that session. The caller fills entryDT and PosID, and sets LogNo and fromPosList when opened
 * from the POS list; the user then picks a voucher book and a date. The generate handler runs
 * permission, license and account checks, totals the debit and credit columns and asks for
 * confirmation. call_save then runs save_entry on the UI thread while a loading dialog is shown.
 * save_entry writes the voucher header and lines as unposted, adds the continuous-inventory cost
 * pair, offers posting through post_entry and chk_date_validate, and marks the session closed,
 * with totals, Doc, EntNo and the book values held in fields shared across these steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmPosGenEntry : Form
    {
        public frmPosGenEntry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// EntID, EntNo and Doc are assigned in save_entry and read again by post_entry. DocName
        /// and BookName come from the book picker or from the simplified-edition default in Load.
        /// LogNo is read only when fromPosList is true.
        /// </summary>
        string EntID; string EntNo; string DocName; string BookName; public string WardiaNo; public string LogNo;
        ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        ALTENIX.BL.DonglePermmision don = new ALTENIX.BL.DonglePermmision();
        ALTENIX.BL.Tax tax = new ALTENIX.BL.Tax();
        public bool PosClosed = false;
        /// <summary>
        /// Column 18 of row 0 supplies the decimal pattern used by every debit/credit balance
        /// comparison in this form.
        /// </summary>
        DataTable Point_DT = new DataTable();
        public string PosID = "";
        /// <summary>
        /// Filled by btnGenerateEntry_Click and reused by save_entry and post_entry for their
        /// balance checks, so they must hold the latest totals before call_save runs.
        /// </summary>
        double SumDebit = 0, SumCrdit = 0;
        /// <summary>
        /// An empty BookNo blocks generation until a book is chosen. StartNo is the book's first
        /// number, used when the book's counter reports 1.
        /// </summary>
        string BookNo = "", StartNo = "", Doc = "";
        ALTENIX.BL.VoucherSetting set = new ALTENIX.BL.VoucherSetting();
        ALTENIX.BL.entvoucher acc = new ALTENIX.BL.entvoucher();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        /// <summary>
        /// Filled by the caller. Column 0 is debit, 1 is credit, 2 is the account, 10 is the line
        /// details, 11 is the key for the origin lookup and 13 is the item-type label. Columns 4,
        /// 6, 7, 8 and 12 pass straight into each detail record.
        /// </summary>
        public DataTable entryDT = new DataTable();
        ALTENIX.BL.POScls pos = new ALTENIX.BL.POScls();
        /// <summary>
        /// Read from column 2 of row 0 of the POS continuous-inventory settings in the generate
        /// handler.
        /// </summary>
        string selectCost = "1";
        /// <summary>
        /// Debit account for the continuous-inventory cost line. It comes from row 0 of the POS
        /// settings, and StockAccID, the credit account, comes from row 1.
        /// </summary>
        string CostAccID = "";
        string StockAccID = "";
        string CostDetales = "";
        string StockDetales = "";
        DataTable ContnueJardSetPosDT = new DataTable();
        /// <summary>
        /// Chooses which log number closes the session: this form's LogNo when true, otherwise the
        /// POS voucher form's LogNo.
        /// </summary>
        public bool fromPosList = false;
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPosGenEntry_Shown(object sender, EventArgs e)
        {
            dateTextValidate(dtpDate);
        }
        /// <summary>
        /// Replaces a blank or placeholder date with the current time, so the voucher never takes
        /// the zero date that the designer assigns as the picker's initial Value.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }

        private void frmPosGenEntry_Load(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmPosGenEntry_KeyDown see Escape even while a child control has
            // focus.
            this.KeyPreview = true;
            // In the simplified edition the book is fixed to 1 with start number 1, and the picker
            // is disabled, so the empty-book check never fires.
            if (gen.IsSimpyfiedEddition())
            {
                BookNo = "1";
                StartNo = "1";
                txtBookNo.Text = "1";
                DocName = set.get_ent_option("1").Rows[0][0].ToString();
                BookName = "1";
                if(DocName == string.Empty)DocName = "س/ق";
               txtBookNo.Enabled =false;
            }
        }

        private void frmPosGenEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void txtBookNo_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmEntBook frm = new ALTENIX.PL.frmEntBook();
            frm.ShowDialog();
            // select == 1 means a row was chosen. Cells 0, 1 and 2 of the current row give the
            // book number, name and start number.
            if (frm.select == 1)
            {
                BookNo = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                StartNo = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                txtBookNo.Text = BookNo;
                DocName = set.get_ent_option(txtBookNo.Text).Rows[0][0].ToString();
                BookName = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtBookNo.Text = BookNo;
                if (DocName == string.Empty) DocName = "س/ق";
            }
        }

        private void btnGenerateEntry_Click(object sender, EventArgs e)
        {
            SumDebit = 0;
            SumCrdit = 0;

            // Column 4 of the current user's row is treated as a read-only flag. When it is true,
            // nothing is written.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (BookNo == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب اختيار دفتر سندات القيد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                // Reopens the book picker straight away so the user can choose before trying
                // again.
                txtBookNo.PerformClick();
                return;
            }

            //check password for entry book
            if (!gen.BookPasswordRequr(txtBookNo.Text, "Ent"))
            {
                // A failed book password closes the whole form rather than just cancelling this
                // click.
                this.Close();
                return;
            }
            // Blocks only when the license lacks the accounting feature and is also a trial.
            if (!don.Acc() && don.trial() == true)
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            pos.getPosAccID(PosID);

           
            
                // Row 0 gives the cost account, its details and selectCost, and row 1 gives the
                // stock account and its details.
                ContnueJardSetPosDT = pos.getContnueJardSetPos(PosID);

                CostAccID = ContnueJardSetPosDT.Rows[0][0].ToString();
                CostDetales = ContnueJardSetPosDT.Rows[0][1].ToString();
                StockAccID = ContnueJardSetPosDT.Rows[1][0].ToString();
                StockDetales = ContnueJardSetPosDT.Rows[1][1].ToString();
                selectCost = ContnueJardSetPosDT.Rows[0][2].ToString();

                // Missing accounts matter only when store setting column 10, which also gates the
                // cost lines in save_entry, is on.
                if ((CostAccID == string.Empty || StockAccID == string.Empty)  && Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
                {
                    frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات الترحيل الخاصة بحسابات الجرد المستمر في بطاقة نقطة البيع";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            
            if (don.chk_OP_Count(dtpDate.Value)) return;

            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < entryDT.Rows.Count; i++)
            {
                if (entryDT.Rows[i][0].ToString() != string.Empty)
                SumDebit = SumDebit + Convert.ToDouble(entryDT.Rows[i][0].ToString());
                if (entryDT.Rows[i][1].ToString() != string.Empty)
                SumCrdit = SumCrdit + Convert.ToDouble(entryDT.Rows[i][1].ToString());
            }
            // Totals are compared after formatting with the configured decimals. For example, with
            // "00" both 1000.004 and 1000.001 format as "1,000.00" and count as balanced.
            if (string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumDebit) != string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumCrdit))
                {
                    frmOK.get_Ok.lblText.Text = "سند القيد غير متوازن بالعملة الأساسية";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            frmTowBtn.get_TowBtn.lblText.Text = "اغلاق وترحيل نقطة البيع ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.ShowDialog();
            // select 0 means the user declined, and nothing has been written yet.
            if (frmTowBtn.get_TowBtn.select == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            // Totals are reset and summed again so save_entry checks this pass's values. The same
            // loop rejects the first row that has no account in column 2.
            SumDebit = 0;
            SumCrdit = 0;
            for (int i = 0; i < entryDT.Rows.Count; i++)
            {
                if (entryDT.Rows[i][0].ToString() != string.Empty)
                    SumDebit = SumDebit + Convert.ToDouble(entryDT.Rows[i][0].ToString());
                if (entryDT.Rows[i][1].ToString() != string.Empty)
                    SumCrdit = SumCrdit + Convert.ToDouble(entryDT.Rows[i][1].ToString());
                if (entryDT.Rows[i][2].ToString() == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "يوجد حسابات مفقودة ضمن قيد فواتير نقطة البيع";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            // With zero rows both totals are 0 and pass the balance check, so this separate test
            // is what stops an empty voucher.
            if (entryDT.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لا يوجد سجلات لتوليد القيد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            call_save();
        }

        public void call_save()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            // worker_DoWork1 runs on a pool thread but immediately hands the whole save back to
            // the UI thread.
            worker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            worker.RunWorkerAsync();
            // The loading form is hidden first because ShowDialog cannot be called on a visible
            // form. It stays modal until the worker's delegate closes it.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }


        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            // Invoke runs save_entry on the UI thread, which save_entry needs because it updates
            // controls and shows dialogs. The delegate executes while the modal loading dialog is
            // pumping messages.
            this.Invoke((MethodInvoker)delegate()
            {
                try
                {
                    save_entry();
                }
                catch (Exception ex)
                {
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                // The loading dialog and this form close whether save_entry finished, returned
                // early or threw, and any exception message is shown first.
                frmLoading1.get_loading.Update();
                frmLoading1.get_loading.Close();
                this.Close();
            });
        }

        /// <summary>
        /// Reads outgoing quantities by Doc, so it must run after save_entry assigns Doc. Its
        /// result decides whether the cost and stock pair is added.
        /// </summary>
        private decimal Call_continue_jard()
        {
            DataTable dt = new DataTable();
            decimal costSumValue = 0;
            dt = str.get_qty_out_continue_jard(Doc);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                }
                catch { }
            }
            return costSumValue;
        }

        private void save_entry()
        {
            string JournalVID = "";
            // JournalVID stays empty when no operation row is found. It is passed to
            // CalCardValidate later.
            if (gen.getCurrentJournalVocherOP(Doc).Rows.Count > 0)
                JournalVID = gen.getCurrentJournalVocherOP(Doc).Rows[0][0].ToString();



            decimal continueCost = 0;
            string TaxOp = "";
            string ExOp = "";

            // The bar's maximum is the line count, and each saved line advances it by one.
            frmLoading1.get_loading.progressBar1.Maximum = entryDT.Rows.Count;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = entryDT.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
            string OP = "";
            string org_id = "";
            string typ = "";
            string sumdepit = "0";
            string sumCredit = "0";

            // save no
            EntID = acc.get_last_entID("").Rows[0][0].ToString();
            // A counter value other than 1 is used as the number. When it is 1, the book's start
            // number is used, so the first voucher in a book starting at 100 gets number 100.
            if (!(System.Convert.ToInt32(acc.get_ent_no(System.Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1))
                EntNo = acc.get_ent_no(System.Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else EntNo = StartNo;
            // With DocName "A", book 3 and number 15, Doc becomes "A3/15". This string keys the
            // header, lines, posting and session close.
            Doc = DocName + txtBookNo.Text + "/" + EntNo;
            // The header is stored unposted. update_ent_no and post_entry change it later.
            acc.add_ent_no(System.Convert.ToInt32(EntNo), dtpDate.Value, "", "غير مرحل", Doc,
                System.Convert.ToInt32(txtBookNo.Text), "no", System.Convert.ToInt32(EntID),
                BookName, StartNo);
            // save details
            if (set1.Chech_op_exist(Doc).Rows.Count > 0) OP = set1.Chech_op_exist(Doc).Rows[0][0].ToString(); else OP = set1.get_last_op().Rows[0][0].ToString();
            for (int i = 0; i < (entryDT.Rows.Count); i++)
            {
                //org_id and type
                typ = entryDT.Rows[i][13].ToString();
                // The two item-type labels map to codes 1 and 2. Any other text passes through
                // unchanged.
                if (typ == "سلعة") typ = "1";
                if (typ == "خدمة") typ = "2";

                if (tax.get_item_orgin_inEnt(entryDT.Rows[i][11].ToString()).Rows.Count > 0) org_id = tax.get_item_orgin_inEnt(entryDT.Rows[i][11].ToString()).Rows[0][0].ToString();


                sumdepit = entryDT.Rows[i][0].ToString();
                sumCredit = entryDT.Rows[i][1].ToString();
                if (sumdepit == string.Empty) sumdepit = "0";
                if (sumCredit == string.Empty) sumCredit = "0";

                //add Detail
                acc.add_ent_deteles(entryDT.Rows[i][2].ToString(), Convert.ToDouble(sumdepit), Convert.ToDouble(sumCredit),
                    entryDT.Rows[i][10].ToString(), Doc, dtpDate.Value, "غير مرحل", EntNo, EntID, "no",
                    "", "", "", entryDT.Rows[i][4].ToString(), entryDT.Rows[i][6].ToString(), "",
                    entryDT.Rows[i][8].ToString(), entryDT.Rows[i][7].ToString(), "", "", txtBookNo.Text,
                    OP, "", entryDT.Rows[i][12].ToString(), typ, org_id, "", "", "", "", "", "", "","");

                frmLoading1.get_loading.progressBar1.Value = (i + 1);
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();

            }
            decimal continueJardCostSum = Call_continue_jard();

            // The pair debits the cost account and credits the stock account by the same amount,
            // so it leaves the voucher's balance unchanged.
            if (continueJardCostSum > 0 && Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                acc.add_ent_deteles(CostAccID, Convert.ToDouble(continueJardCostSum), 0, CostDetales, Doc, dtpDate.Value, "غير مرحل", EntNo, EntID, "no",
                "", "", "", "", "", "",
                "", "", "", "", txtBookNo.Text,
                OP, "", "", "", "", "", "", "", "", "", "", "","");
                acc.add_ent_deteles(StockAccID, 0, Convert.ToDouble(continueJardCostSum), StockDetales, Doc, dtpDate.Value, "غير مرحل", EntNo, EntID, "no",
                "", "", "", "", "", "",
                "", "", "", "", txtBookNo.Text,
                OP, "", "", "", "", "", "", "", "", "", "", "","");
            }

            // When CalCardValidate returns true, the method returns before the balance check and
            // posting. The header and lines written above remain stored unposted.
            gen.PostOn = true;
            if (gen.CalCardValidate(Doc, JournalVID))
            {
                return;
            }
            gen.PostOn = false;
            // This reuses the totals from the click handler. The cost pair is not included in
            // them, but it is equal on both sides.
            if (string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumDebit) != string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumCrdit))
            {
                frmOK.get_Ok.lblText.Text = "سند القيد غير متوازن بالعملة الأساسية";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            acc.update_ent_no(Convert.ToInt32(EntNo), dtpDate.Value, "", "غير مرحل", Doc,
           Convert.ToInt32(txtBookNo.Text), "0", "");

            post_entry();
            // Records the voucher Doc and the closing time against the session log chosen by
            // fromPosList.
            if (!this.fromPosList)
                pos.UpdatePosLogClosed(this.PosID, false, Doc, true, DateTime.Now.ToShortTimeString(), ALTENIX.PL.Stock.frmPOSVoucher.get_Pos.LogNo);
            else
                pos.UpdatePosLogClosed(this.PosID, false, Doc, true, DateTime.Now.ToShortTimeString(), this.LogNo);

            // Marks the session closed, sets PosClosed for the caller, flags its vouchers as
            // posted and then recalculates all balances.
            pos.SetPosOpen_close(this.PosID, false, "", "", "", "");
            this.PosClosed = true;
            pos.setPosVosherPosted(this.PosID,true);
            gen.update_all_balance();
        }

        private void post_entry()
        {

            // An unbalanced voucher gets no prompt and keeps the unposted status set when it was
            // saved.
            if (string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumDebit) == string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumCrdit))
            {
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "ترحيل سند القيد رقم " + EntNo;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // If the date checks refuse, the method returns and both header and lines stay
                    // unposted.
                    if (chk_date_validate() == 1)
                        return;
                    // The header and the lines are always given the same status, posted here or
                    // unposted in the branch below.
                    acc.post_ent_no(System.Convert.ToString(Doc), "مرحل");
                    acc.post_ent_deteles(System.Convert.ToString(Doc), "مرحل");
                }
                else
                {
                    acc.post_ent_no(System.Convert.ToString(Doc), "غير مرحل");
                    acc.post_ent_deteles(System.Convert.ToString(Doc), "غير مرحل");

                }
            }
        }

        /// <summary>
        /// Returns 1 to cancel posting and 0 to allow it. Every refusal shows its dialog before
        /// returning.
        /// </summary>
        private int chk_date_validate()
        {
            ALTENIX.BL.Gen gn = new ALTENIX.BL.Gen();
            bool chklastdate = false, chkFinDateConflict = false;

            // Converting today's short date string back gives today at midnight, so any time today
            // passes and any earlier day prompts. For example, yesterday at 10:00 is before today
            // at 00:00.
            if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return 1;

                chklastdate = true;
            }
            // Columns 1 and 2 hold the financial period's start and end. The end test uses the
            // date only, so any time on the last day passes.
            if (dtpDate.Value < Convert.ToDateTime(gn.get_co_name().Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(gn.get_co_name().Rows[0][2].ToString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return 1;

                chkFinDateConflict = true;
            }

            // Confirming a back-dated or out-of-period date is not enough on its own: admin option
            // column 1 must also be true, or posting is refused.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (chklastdate || chkFinDateConflict))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            return 0;
        }
    }
}
