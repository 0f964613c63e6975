/*
 * Builds and saves a journal entry that settles currency exchange-rate differences into one
 * settlement account. On load the account boxes are filled from the stored setting. The user then
 * picks an entry book and enters a date and remarks. Call_fill runs crn.DeffCrnProcess on a
 * BackgroundWorker behind a modal loading dialog and leaves the lines in the shared dt field.
 * Viewing hands dt to frmSalaryEntry. Generating checks permission, book, account and rows first,
 * then call_save writes the header and detail lines and opens the saved document in the main
 * window's voucher form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Voucher;
using ALTENIX.Properties;
using ALTENIX.PL.Salary;

namespace ALTENIX.PL.Account
{
    public partial class frmCrnDiffProcess : Form
    {
        /// <summary>
        /// Helper objects shared by the handlers: rec looks up accounts, set1 supplies operation
        /// serial numbers, acc writes entries, loding shows save progress, ok shows messages, crn
        /// supplies the settlement data, and set reads book options.
        /// </summary>
        records rec = new records();
        Gen set1 = new Gen();
        entvoucher acc = new entvoucher();
        frmLoading1 loding = new frmLoading1();
        frmOK ok = new frmOK();
        frmTowBtn btn = new frmTowBtn();
        Gen gen = new Gen();
        crnSetup crn = new crnSetup();
        VoucherSetting set = new VoucherSetting();

        public frmCrnDiffProcess()
        {
            InitializeComponent();
        }
        /// <summary>
        /// BookNo and StartNo are set only by button1_Click. An empty BookNo stops generation, and
        /// StartNo becomes the entry number when get_ent_no returns 1.
        /// </summary>
        private string BookNo = "";
        private string StartNo = "";
        /// <summary>
        /// Opens the book picker. Only when it reports select == 1 are the current row's cells
        /// read: 0 is the book number, 1 its name and 2 its start number.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmEntBook fntBook = new frmEntBook();
            fntBook.ShowDialog();
            if (fntBook.select == 1)
            {
                this.BookNo = fntBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.StartNo = fntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                this.txtBookNo.Text = this.BookNo;
                // Assumes get_ent_option returns at least one row for the book. Its first cell is
                // the prefix that starts the Doc string in save_entry.
                this.DocName = this.set.get_ent_option(this.txtBookNo.Text).Rows[0][0].ToString();
                this.BookName = fntBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.button1.Text = this.BookNo;
                // Falls back to a fixed prefix when the book defines none, so Doc never starts
                // with an empty prefix.
                if (this.DocName == string.Empty)
                    this.DocName = "س/ق";


            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview lets frmCrnDiffProcess_KeyDown see Enter and Escape before the focused
        /// control does. Column 0 of the first settings row is the default account id and column 1
        /// its name.
        /// </summary>
        private void frmCrnDiffProcess_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            DataTable dt = new DataTable();
            dt = crn.getCrnAccIDSeting();
            this.txtAccID.Text = dt.Rows[0][0].ToString();
            this.txtAccName.Text = dt.Rows[0][1].ToString();
        }
        /// <summary>
        /// Replaces a blank or all-zero date text with the current time. The designer sets Value to
        /// tick 0, so without this the picker would start empty.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = System.DateTime.Now;
        }

        private void frmCrnDiffProcess_Shown(object sender, EventArgs e)
        {

            dateTextValidate(this.dtpDate);
        }
        /// <summary>
        /// Runs only while the account id box has focus, and any exception ends it silently. With
        /// exactly one match from Search_acc_name, the id and name are rewritten from that row.
        /// With any other match count and non-empty text, the shared search dialog opens in mode 1,
        /// seeded with the typed text.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (this.txtAccID.Focused == true)
                {
                    if (rec.Search_acc_name(this.txtAccID.Text).Rows.Count == 1 && this.txtAccID.Text != string.Empty)
                    {
                        this.txtAccName.Text = rec.Search_acc_name(this.txtAccID.Text).Rows[0][1].ToString();
                        this.txtAccID.Text = rec.Search_acc_name(this.txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // Column 2 of the account record must equal the detail-account type
                            // label. Any other type, or a failed lookup in the catch, clears both
                            // boxes so no unusable account stays selected.
                            if (rec.searach_acc_by_ID(this.txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                this.txtAccName.Clear();
                                this.txtAccID.Clear();
                                return;
                            }
                        }
                        catch
                        {
                            this.txtAccName.Clear();
                            this.txtAccID.Clear();
                            return;
                        }
                    }
                    else
                    {
                        if (this.txtAccID.Text != string.Empty)
                        {
                            frmAccNameSearch.get_AccNameSearch.mode = 1;
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = this.txtAccID.Text;

                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                this.txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                this.txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                        else return;

                    }
                }

            }
            catch { return; }
        }
        /// <summary>
        /// On Enter the account is resolved first and focus then moves to the next control in tab
        /// order. SuppressKeyPress stops the Enter from also reaching the focused control.
        /// </summary>
        private void frmCrnDiffProcess_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                this.getAccKey(this.txtAccID, this.txtAccName);
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Stores the current id in Settings.Default.AccID before the search dialog opens. On
        /// select == 1 the picked row's cell values replace both boxes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmAccNameSearch acc = new frmAccNameSearch();

            if (txtAccID.Text != string.Empty)
            Settings.Default.AccID = this.txtAccID.Text;
            acc.ShowDialog();
            if (acc.select == 1)
            {
                this.txtAccID.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtAccName.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.txtAccID.Focus();
            }
        }

        /// <summary>
        /// Call_fill blocks until dt is loaded. The preview form receives that same table with
        /// crnProsess set, so it shows exactly what Generate would save.
        /// </summary>
        private void btnViewEntry_Click(object sender, EventArgs e)
        {
            Call_fill();

            frmSalaryEntry genEnt = new frmSalaryEntry("قيد تسوية فروقات العملات") { dt = this.dt };
            genEnt.lblAcc.Text = "قيد تسوية فروقات اسعار صرف العملات في " + dtpDate.Text;
            genEnt.crnProsess = true;
            genEnt.ShowDialog();
        }
        /// <summary>
        /// The worker fills dt and then closes the loading dialog. ShowDialog returns only after
        /// that close, so callers can read dt right after Call_fill.
        /// </summary>
        void Call_fill()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Shared result table, replaced by each Call_fill. Columns used: 0 debit, 1 credit, 2
        /// account id, 3 must be non-empty, 4, 5, 6 and 8 passed through to the entry writes.
        /// </summary>
        DataTable dt = new DataTable();
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Exceptions are swallowed, so a failed load leaves dt holding the previous table.
                dt = crn.DeffCrnProcess(txtAccID.Text, txtAccName.Text, txtRemarks.Text);

            }
            catch { }
            // The worker runs off the UI thread, so the dialog is closed through Invoke.
            this.Invoke(new MethodInvoker(() =>
                {
                    frmLoading.get_frmLoading.Close();

                }));
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first that fails shows its message. A true
        /// read-only flag (column 4 of chech_admin_user) comes first, then the missing book, then
        /// the missing account. After that come fresh rows loaded by Call_fill, any row with an
        /// empty column 3, and zero rows. Only when all pass does call_save run.
        /// </summary>
        private void btnGenerateEntry_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else if (this.BookNo == string.Empty)
            {
                ok.lblText.Text = "يجب اختيار دفتر سندات القيد";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                txtBookNo.PerformClick();
            }
            else if (txtAccID.Text == string.Empty)
            {
                ok.lblText.Text = "حـ/ تسوية فروقات اسعار صرف العملات غير محدد";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                btnSearch.PerformClick();
            }
            else
            {
                Call_fill();
                // With zero rows this loop does nothing and the empty-table message below is shown
                // instead.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][3].ToString() == string.Empty)
                    {
                        ok.lblText.Text = "يوجد حسابات مفقودة ضمن قيد تسوية فروقات اسعار صرف العملات";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                }
                if (dt.Rows.Count == 0)
                {
                    ok.lblText.Text = "لا يوجد سجلات ليتم توليد القيد";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    txtAccID.Focus();
                }
                else
                    call_save();
            }
        }
        /// <summary>
        /// ShowDialog throws on a form that is already visible, so loding is hidden first. The
        /// dialog stays open until worker_DoWork1 closes it.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork1);
            worker.RunWorkerAsync();
            this.loding.Visible = false;
            this.loding.ShowDialog();
            this.loding.Update();


        }
        /// <summary>
        /// The whole body is marshalled to the UI thread with Invoke, so save_entry can update
        /// loding and the form controls directly; the worker thread only waits. On an exception,
        /// loding closes, the message is shown and this form stays open. On success, both loding
        /// and this form close before the saved document is opened.
        /// </summary>
        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    this.save_entry();
                }
                catch (Exception ex)
                {
                    this.loding.Close();
                    ok.lblText.Text = ex.Message;
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    return;
                }
                this.loding.Update();
                this.loding.Close();
                this.Close();
                try
                {
                    DocumentBrows c = new DocumentBrows();
                    // search_ent_doc is looked up by the Doc built in save_entry. If no row is
                    // found, nothing is opened, and any error here is swallowed.
                    if (c.search_ent_doc(this.Doc).Rows.Count > 0)
                    {
                        DataTable dtrow = new DataTable();
                        dtrow = c.search_ent_doc(this.Doc);
                        Cursor.Current = Cursors.WaitCursor;

                        ALTENIX.BL.Gen Gen = new ALTENIX.BL.Gen();

                        DataTable dtBtn = new DataTable();
                        dtBtn = Gen.get_menu_permmesions(Properties.Settings.Default.User);
                        // Column 14 of the user's menu permissions decides whether the voucher
                        // form may be opened.
                        if (Convert.ToBoolean(dtBtn.Rows[0][14].ToString()) != true)
                        {
                            ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();

                            return;
                        }
                        // Only one voucher form is kept in frmMain. If none exists, one is
                        // created. If the open one is in edit mode (edit == 1), the user is asked
                        // to leave it first. Otherwise it is closed and replaced.
                        if (frmMain.get_main.EntVoucher == null)
                        {
                            frmMain.get_main.EntVoucher = new ALTENIX.PL.Voucher.frmEntVoucher1();
                            frmMain.get_main.EntVoucher.mode = 1;
                            frmMain.get_main.EntVoucher.txtPosition.Text = dtrow.Rows[0][2].ToString();
                            // The stored position is one-based and position is zero-based. For
                            // example, a stored "5" gives position 4.
                            frmMain.get_main.EntVoucher.position = Convert.ToInt32(dtrow.Rows[0][2].ToString()) - 1;
                            frmMain.get_main.EntVoucher.txtBookNo.Text = dtrow.Rows[0][1].ToString();
                            frmMain.get_main.EntVoucher.txtBookName.Text = dtrow.Rows[0][3].ToString();
                            frmMain.get_main.EntVoucher.txtStartNo.Text = dtrow.Rows[0][4].ToString();
                            frmMain.get_main.EntVoucher.MdiParent = frmMain.get_main;
                            frmMain.get_main.EntVoucher.InsertEnt = true;
                            frmMain.get_main.EntVoucher.Show();
                        }
                        else
                        {
                            if (frmMain.get_main.EntVoucher.edit == 1)
                            {

                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.EntVoucher.Close();
                            frmMain.get_main.EntVoucher = new ALTENIX.PL.Voucher.frmEntVoucher1();
                            frmMain.get_main.EntVoucher.mode = 1;
                            frmMain.get_main.EntVoucher.txtPosition.Text = dtrow.Rows[0][2].ToString();
                            frmMain.get_main.EntVoucher.position = Convert.ToInt32(dtrow.Rows[0][2].ToString()) - 1;
                            frmMain.get_main.EntVoucher.txtBookNo.Text = dtrow.Rows[0][1].ToString();
                            frmMain.get_main.EntVoucher.txtBookName.Text = dtrow.Rows[0][3].ToString();
                            frmMain.get_main.EntVoucher.txtStartNo.Text = dtrow.Rows[0][4].ToString();
                            frmMain.get_main.EntVoucher.MdiParent = frmMain.get_main;
                            frmMain.get_main.EntVoucher.InsertEnt = true;
                            frmMain.get_main.EntVoucher.Show();
                        }

                    }
                }
                catch { }
            }));
        }
        /// <summary>
        /// The progress bar maximum equals the row count and advances by one per saved row. For
        /// example, 3 rows give values 1, 2 and 3.
        /// </summary>
        private void save_entry()
        {
            loding.progressBar1.Maximum = this.dt.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار الحفظ";
            loding.lblMax.Text = this.dt.Rows.Count.ToString();
            loding.Update();
            string SerialNo = "";
            string Debit = "0";
            string Credit = "0";
            EntID = acc.get_last_entID("").Rows[0][0].ToString();
            // txtBookNo.Text holds BookNo and must parse as an int. A returned entry number of 1
            // is replaced by the book's StartNo; any other value is used as returned.
            if (Convert.ToInt32(acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1)
                EntNo = StartNo;
            else
                EntNo = acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();

            // For example, prefix P, book 3 and entry 12 give "P3/12". The same string keys the
            // header, every detail line, the serial lookup and the later document search.
            Doc = this.DocName + txtBookNo.Text + "/" + EntNo;


            // The header row is written once, before the detail loop, with the same EntID and
            // EntNo the detail lines carry.
            acc.add_ent_no(Convert.ToInt32(EntNo), dtpDate.Value, txtRemarks.Text, "غير مرحل", Doc, Convert.ToInt32(this.txtBookNo.Text), "no", Convert.ToInt32(EntID), this.BookName, this.StartNo);
            // Reuses the operation serial already linked to Doc if there is one. Otherwise it
            // takes get_last_op's value.
            if (set1.Chech_op_exist(Doc).Rows.Count > 0)
                SerialNo = set1.Chech_op_exist(Doc).Rows[0][0].ToString();
            else SerialNo = set1.get_last_op().Rows[0][0].ToString();
            for (int i = 0; i < this.dt.Rows.Count; i++)
            {
                Debit = this.dt.Rows[i][0].ToString();
                Credit = this.dt.Rows[i][1].ToString();
                if (Debit == string.Empty)
                    Debit = "0";
                if (Credit == string.Empty)
                    Credit = "0";


                // Each dt row is written twice: once to the currency-difference records with
                // column 8, and once as an entry detail line below with columns 4, 5 and 6.
                acc.AddCrnDiffProcessDebitCredit(this.dt.Rows[i][2].ToString(), Convert.ToDouble(Debit), Convert.ToDouble(Credit), Doc, "غير مرحل", EntID, this.dt.Rows[i][8].ToString());

                acc.add_ent_deteles(this.dt.Rows[i][2].ToString(), Convert.ToDouble(Debit), Convert.ToDouble(Credit), this.dt.Rows[i][4].ToString(), Doc, dtpDate.Value, "غير مرحل", EntNo, EntID, "no", this.dt.Rows[i][6].ToString(), this.dt.Rows[i][5].ToString(), "", "", "", "", "", "", "", "", this.txtBookNo.Text, SerialNo, "", "", "", "", "", "", "", "", "", "", "", "");

                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();
            }
        }

        /// <summary>
        /// Leaving the id box with text that matches no account clears both boxes, so a stale name
        /// never stays beside an invalid id.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if(rec.Search_acc_name(this.txtAccID.Text).Rows.Count == 0)
            {
                this.txtAccID.Clear();
                this.txtAccName.Clear();
            }
        }
    }
}
