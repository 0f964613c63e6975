/*
 * Turns the salary rows of a chosen payroll card into payment vouchers, each with two detail lines
 * between an employee account and a chosen cash account. Load fills the form from a stored
 * settings row, and FormClosing writes the same fields back. btnGenerateEntry_Click checks
 * permissions and inputs, loads the payroll rows into salDT and asks for confirmation. call_save
 * then shows a loading dialog while save runs on the UI thread through a BackgroundWorker's
 * Invoke. The fields carry the book, numbering and currency state between these handlers, so save
 * depends on the click handler having run first.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace ALTENIX.PL.Salary
{
    public partial class frmExeSalary : System.Windows.Forms.Form
    {

        /// <summary>
        /// Per-voucher values that save overwrites on each generated voucher.
        /// </summary>
        string EntID;
        string EntNo;
        string Doc;
        string DocName; 
        /// <summary>
        /// Used for account lookups by name or ID in getAccKey and txtAccID_Leave.
        /// </summary>
        BL.records rec = new BL.records();
        string BookName;
        /// <summary>
        /// Counts vouchers issued in one run. The click handler resets it, save increments it, and
        /// the final message uses it to give the number range.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Set from the default currency lookup in the click handler before save, then passed into
        /// every detail line.
        /// </summary>
        string DefultCrn = "";
        BL.crnSetup crn = new BL.crnSetup();
        BL.VoucherSetting set = new BL.VoucherSetting();
        BL.SalaryPayCls sal = new BL.SalaryPayCls();
        /// <summary>
        /// Payroll rows for the chosen card, filled by the click handler and read by save: column 1
        /// is the account, 2 is the name shown on the progress label, 3 is the amount.
        /// </summary>
        DataTable salDT = new DataTable();
        BL.PayNotVoucher acc = new BL.PayNotVoucher();
        BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Book ID, starting number, book name and document prefix come from Load or the book
        /// picker, and are stored again on close.
        /// </summary>
        string BookNo = "";
        string StartNo = "";

        public frmExeSalary()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs only while txtAccID has focus. An exact single match fills the name and replaces
        /// the typed text with the stored ID. The account is then cleared again if its type column
        /// (2) differs from the required type label. Any other non-empty text opens the shared
        /// account search dialog, seeded with that text, and a pick (select == 1) fills both boxes.
        /// All errors are swallowed.
        /// </summary>
        void getAccKey(System.Windows.Forms.TextBox txtAccID, System.Windows.Forms.TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused == true)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();

                        try
                        {
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        catch
                        {
                            txtAccName.Clear();
                            txtAccID.Clear();
                        }
                    }

                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
                            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                            PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        void frmExeSalary_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview, set in Load, lets the form see Enter before the focused control. Enter
            // resolves the account and then moves focus like Tab, and SuppressKeyPress stops the
            // key reaching the control.
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                getAccKey(txtAccID, txtAccName);
                System.Windows.Forms.Control next = this.GetNextControl(this.ActiveControl, true);
                if (next != null) next.Focus();
                e.SuppressKeyPress = true;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Escape) Close();

        }
        void frmExeSalary_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;

            // Needs at least one settings row, because Rows[0] throws on an empty table. Columns 0
            // to 7 map, in order, to book, payroll card, cash account ID and name, remarks, start
            // number, book name and document prefix.
            DataTable t = new DataTable();
            t = sal.getSalaryPayAccSet();
            BookNo = txtBookNo.Text = t.Rows[0][0].ToString();
            txtID.Text= t.Rows[0][1].ToString();
            txtAccID.Text= t.Rows[0][2].ToString();
            txtAccName.Text= t.Rows[0][3].ToString();
            txtRemarks.Text= t.Rows[0][4].ToString();
            StartNo= t.Rows[0][5].ToString();
            BookName = t.Rows[0][6].ToString();
            DocName= t.Rows[0][7].ToString();

        }
        /// <summary>
        /// The picker's grid gives the book ID (cell 0), book name (cell 1) and start number (cell
        /// 2). The prefix comes from the book's voucher options and falls back to a fixed prefix
        /// when empty.
        /// </summary>
        private void txtBookNo_Click(object sender, System.EventArgs e)
        {
            PL.Voucher.frmPayNotBook pn = new PL.Voucher.frmPayNotBook();
            pn.ShowDialog();
            if (pn.select == 1)
            {
                BookNo = pn.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                StartNo = pn.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                txtBookNo.Text = BookNo;
                DocName = set.get_pay_not_option(txtBookNo.Text).Rows[0][0].ToString();
                BookName = pn.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                txtBookNo.Text = BookNo;
                if (DocName == string.Empty) DocName = "س/صرف";

            }

        }
        /// <summary>
        /// RunWorkerAsync starts before ShowDialog, but DoWork's Invoke only runs once the loading
        /// dialog's message loop pumps. So save runs on the UI thread while the dialog is open, and
        /// this method returns only after something closes the dialog.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();

            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
            {
                frmLoading1.get_loading.Update();
                // save closes the loading dialog itself on success. This catch closes it after an
                // error, so the ShowDialog in call_save can return.
                try
                {
                    save();
                }
                catch (Exception ex)
                {
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmLoading1.get_loading.Close();
                }
            }));
        }
        void save()
        {
            // index is the first voucher number for the summary. Any value other than 1 from the
            // book's number query is used as it is; 1 means the stored StartNo is used. Example: a
            // query result of 15 and 3 vouchers gives a message range of 15 to 17.
            int index = 0;
            if (Convert.ToInt32(acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1) index = Convert.ToInt32(acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString());
            else index = Convert.ToInt32(StartNo);

            frmLoading1.get_loading.progressBar1.Maximum = salDT.Rows.Count;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار توليد سندات الصرف";
            frmLoading1.get_loading.lblMax.Text = salDT.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
            string op = "";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            for (int i = 0; i < salDT.Rows.Count; i++)
            {
                // Rows with an empty amount, zero or a negative amount are skipped and do not move
                // the progress bar. A non-numeric amount throws, and the error is shown by
                // worker_DoWork.
                if (salDT.Rows[i][3].ToString() != string.Empty)
                {
                    if(Convert.ToDouble(salDT.Rows[i][3].ToString()) <= 0)
                    {
                        
                    }
                    else
                    {
                        // The number is queried again for every voucher instead of being taken
                        // from index, with the same rule that 1 means StartNo.
                        if (Convert.ToInt32(acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1) EntNo = acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                        else EntNo = StartNo;

                        // Example: prefix "P", book 3 and number 15 give the document key "P3/15".
                        // This key links the header, detail lines and journal operation below.
                        Doc = DocName + txtBookNo.Text + "/" + EntNo;

                        EntID = acc.get_last_pay_no_ID(Doc).Rows[0][0].ToString();
                        // The header is added and then updated with the same number, date,
                        // remarks, status and document. EntID comes from the lookup just before.
                        acc.add_pay_not_no(Convert.ToInt32(EntNo), dtpDate.Value, txtRemarks.Text, "مرحل", Doc, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(EntID), BookName, StartNo);
                        acc.updat_pay_not_no(Convert.ToInt32(EntNo), dtpDate.Value, txtRemarks.Text, "مرحل", Doc, Convert.ToInt32(txtBookNo.Text), "0", "");

                        string jo = "";
                        // The journal value is read before the detail lines are written and handed
                        // to updateJournalOP after them. The op is the existing op for this
                        // document, or the last op otherwise.
                        if (gen.getCurrentJournalVocherOP(Doc).Rows.Count > 0) jo = gen.getCurrentJournalVocherOP(Doc).Rows[0][0].ToString();

                        if (gen.Chech_op_exist(Doc).Rows.Count > 0) op = gen.Chech_op_exist(Doc).Rows[0][0].ToString();
                        else op = gen.get_last_op().Rows[0][0].ToString();

                        // These two lines mirror each other. The employee line puts the amount in
                        // the first amount slot, and the cash line puts it in the second. Each
                        // line names the other account as its counterpart, with rate "1.0000" and
                        // the default currency.
                        acc.add_pay_not_deteles(salDT.Rows[i][1].ToString(), Convert.ToDouble(salDT.Rows[i][3].ToString()), 0, txtRemarks.Text, Doc, dtpDate.Value, "مرحل", Convert.ToInt32(EntNo),
                            Convert.ToInt32(EntID), "NO", "", "", txtAccID.Text, op, "", DefultCrn, "1.0000", salDT.Rows[i][3].ToString(), "0", txtBookNo.Text);
                        acc.add_pay_not_deteles(txtAccID.Text, 0, Convert.ToDouble(salDT.Rows[i][3].ToString()), txtRemarks.Text, Doc, dtpDate.Value, "مرحل", Convert.ToInt32(EntNo),
                            Convert.ToInt32(EntID), "NO", "", "", salDT.Rows[i][1].ToString(), op, "", DefultCrn, "1.0000", "0", salDT.Rows[i][3].ToString(), txtBookNo.Text);
                        count++;

                        frmLoading1.get_loading.lblProcess.Text = salDT.Rows[i][2].ToString();
                        frmLoading1.get_loading.progressBar1.Value = i + 1;
                        frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                        frmLoading1.get_loading.Update();
                        gen.updateJournalOP(Doc, jo);
                    }
                    
                }

            }
            // The summary appears only when at least one voucher was issued. Balances are still
            // recomputed and both forms still close when none were.
            if (count > 0)
            {

                frmOK.get_Ok.lblText.Text = "تم اصدار " + count.ToString() + " سند\n من الرقم " + index.ToString() + " الى الرقم " + (index + (count - 1)).ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
            gen.update_all_balance();
            frmLoading1.get_loading.Close();
            // Closing raises FormClosing, which saves the current field values as the new
            // defaults.
            Close();
        }
        private void btnGenerateEntry_Click(object sender, EventArgs e)
        {
            // Column 4 of the current user's row holds a boolean. True means read-only access,
            // which blocks generation before any other check.
            if(Convert.ToBoolean(gen.chech_admin_user( Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" +
                    "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Checks run in order and stop at the first failure. A missing book opens the book
            // picker, and a missing cash account opens the account search.
            if (BookNo == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب اختيار دفتر سندات الصرف";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtBookNo.PerformClick();
                return;
            }
            if (txtAccID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب الصندوق غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                btnSearch.PerformClick();
                return;
            }
            if (txtID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "بطاقة جدول الرواتب غير محددة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtID.Focus();
                return;
            }
                
            
            DefultCrn = crn.getDeffultCrn().Rows[0][0].ToString();
            count = 0;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The confirmation dialog is shown only after the payroll rows load and are not empty,
            // and select == 0 cancels.
            salDT = sal.get_last_SalaryPayDetales(txtID.Text);

            if (salDT.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "بطاقة جدول الرواتب فارغة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtID.Focus();
                return;
            }
            
            frmTowBtn.get_TowBtn.lblText.Text = "توليد سندات الصرف ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) return;
            

            call_save();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();

        }
        void frmExeSalary_Shown(object sender, EventArgs e)
        {
            dateTextValidate(dtpDate);
        }
        /// <summary>
        /// An empty or all-zero masked date is replaced with the current date. It runs from Shown,
        /// after Load has filled the form.
        /// </summary>
        void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch acc = new PL.Account.frmAccNameSearch();
            acc.mode = 1;
            // The current ID goes into the AccID setting before the dialog opens. It is left
            // unchanged when the box is empty.
            if (txtAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID.Text;
            acc.ShowDialog();

            if (acc.select == 1)
            {
                txtAccID.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }

        }

        private void frmExeSalary_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            sal.UpdateSalaryPayAccSet(txtBookNo.Text, txtID.Text, txtAccID.Text, txtRemarks.Text, StartNo, BookName, DocName);


        }

        private void txtID_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtID);
        }
        /// <summary>
        /// Clears the box unless its whole text parses as an Int32, so a partial value such as
        /// "12a" becomes empty.
        /// </summary>
        void chk_numiric(System.Windows.Forms.TextBox txt)
        {
            int coff = 0;
            bool success = Int32.TryParse(txt.Text, out coff);
            if (!success) txt.Clear();
        }

        private void txtAccID_Leave(object sender, EventArgs e)
        {
            // Clears both boxes when the text matches no account. An empty box ends up empty
            // either way.
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }
    }
}
