/*
 * Builds a month's payroll journal entry from salary data, shows it for preview, and saves it into
 * a chosen entry book. On load, the payroll, cost and deductions accounts are read from the salary
 * settings, and the grid table's columns are created. The user then picks a book, which sets the
 * book number, start number, prefix and name. The view and generate buttons both call Call_fill,
 * which runs fillData on a worker thread behind a modal loading form. fillData leaves its result
 * in reversedDt. Generate checks its inputs, then call_save writes reversedDt row by row and opens
 * the saved document in the voucher form. Closing the form writes the three chosen account codes
 * back to the salary settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Salary
{
    public partial class frmInsertSalaryEntry : Form
    {
        ALTENIX.BL.Coast cst = new BL.Coast();
        ALTENIX.BL.records rec = new BL.records();
        /// <summary>
        /// The finished entry rows, in display and save order. fillData replaces this table, and
        /// the preview and save_entry read it.
        /// </summary>
        DataTable reversedDt = new DataTable();
        ALTENIX.BL.entvoucher acc = new BL.entvoucher();
        ALTENIX.BL.Gen gen = new BL.Gen();
        /// <summary>
        /// A second Gen instance, used only for operation lookups in save_entry.
        /// </summary>
        ALTENIX.BL.Gen set1 = new BL.Gen();
        ALTENIX.BL.Salary sal = new BL.Salary();
        /// <summary>
        /// Working table that fillData fills in build order: credit rows, then debit rows, then the
        /// balancing row. Its columns are created once by confDataTable.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// The raw query results for the month. They are replaced on every fillData call.
        /// </summary>
        DataTable CreditDt = new DataTable();
        DataTable DebitDt = new DataTable();
        /// <summary>
        /// BookNo, StartNo, DocName and BookName are set only by txtBookNo_Click. EntID, EntNo and
        /// Doc are set by save_entry. Doc is then read by worker_DoWork1 to find the saved document
        /// and to build the error text.
        /// </summary>
        String EntID, EntNo, BookNo = "", Doc, StartNo = "", DocName, BookName;
        /// <summary>
        /// Supplies the per-book document prefix read in txtBookNo_Click.
        /// </summary>
        ALTENIX.BL.VoucherSetting set = new BL.VoucherSetting();

        /// <summary>
        /// Highlights the text box that has focus. The constructor attaches this handler to every
        /// TextBox on the form.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        /// <summary>
        /// Returns every control below the given one, at any depth, whose runtime type is exactly
        /// the given type. Subclasses are not matched. Nested controls come before direct children
        /// in the result.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            // Each child is searched recursively and the direct children are appended. Filtering
            // by exact type at every level keeps only matches, so boxes inside panel1 and
            // groupBox4 are included.
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }

        public frmInsertSalaryEntry()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the controls must exist before handlers can
            // be attached.
            IEnumerable<Control> controls = GetAll(this, typeof(TextBox));
            foreach (Control control in controls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)control).Enter += new EventHandler(txt_enter);
                }
            }

        }
        /// <summary>
        /// Column positions matter more than their header texts. fillData and save_entry use 0 for
        /// debit, 1 for credit, 2 for account code, 3 for account name, 4 for remarks, 5 and 6 for
        /// cost code and name, and 7 for project. Adding the columns a second time would throw on
        /// duplicate names, so this runs only from Load.
        /// </summary>
        void confDataTable()
        {
            dt.Columns.Add("مدين");
            dt.Columns.Add("دائن");
            dt.Columns.Add("رمز الحساب");
            dt.Columns.Add("اسم الحساب");
            dt.Columns.Add("البيان");
            dt.Columns.Add("ر/بـ/ الكلفة");
            dt.Columns.Add("ا/ بـ/ الكلفة");
            dt.Columns.Add("المشروع");
        }
        /// <summary>
        /// Opens the book picker as a modal dialog. A result of select == 1 means a row was chosen;
        /// any other result leaves the earlier book values as they were.
        /// </summary>
        private void txtBookNo_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmEntBook entBk = new ALTENIX.PL.frmEntBook();
            entBk.ShowDialog();
            if (entBk.select == 1)
            {
                // Cell 0 holds the book number, cell 2 the start number used for the book's first
                // entry, and cell 1 the book name.
                BookNo = entBk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                StartNo = entBk.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                txtBookNo.Text = BookNo;
                // A book not set yet gives an empty row of options. An empty prefix falls back to
                // the default document prefix.
                DocName = set.get_ent_option(txtBookNo.Text).Rows[0][0].ToString();
                BookName = entBk.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtBookNo.Text = BookNo;
                if (DocName == string.Empty)
                    DocName = "س/ق";
            }
        }
        /// <summary>
        /// Treats the placeholder text or empty text as no date and sets the picker to the current
        /// date and time.
        /// </summary>
        void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        /// <summary>
        /// Runs on Shown because the designer sets the picker's Value to DateTime(0L), so the date
        /// must be filled once the form is visible.
        /// </summary>
        private void frmInsertSalaryEntry_Shown(object sender, EventArgs e)
        {
            dateTextValidate(dtpDate);
        }

        /// <summary>
        /// Picks the payroll account. A non-empty current code is written to the shared AccID
        /// setting before the search dialog opens.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch acc = new ALTENIX.PL.Account.frmAccNameSearch();
            acc.mode = 1;
            if (txtAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID.Text;
            acc.ShowDialog();
            // Only a confirmed selection replaces the code and name. Focus goes back to the code
            // box so that Enter can move on.
            if (acc.select == 1)
            {
                txtAccID.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        /// <summary>
        /// Picks the cost center. Any exception from the dialog or the selected row is ignored, and
        /// the boxes keep their values.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmSearchCoast coast = new ALTENIX.PL.Account.frmSearchCoast();
            coast.mode = 1;
            try
            {
                coast.ShowDialog();
                if (coast.select == 1)
                {
                    txtCostID.Text = coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch
            { }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see Enter and Escape before the focused
        /// control does.
        /// </summary>
        private void frmInsertSalaryEntry_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true; DataTable dtSalSetting=new DataTable();
            // Row 0 of the salary settings must exist, or the reads below throw. Columns 7 to 12
            // hold code and name pairs for the payroll account, the cost center and the deductions
            // account.
            dtSalSetting = sal.get_salarySetting();          
            txtAccID.Text = dtSalSetting.Rows[0][7].ToString();
            txtAccName.Text = dtSalSetting.Rows[0][8].ToString() ;
            txtCostID.Text = dtSalSetting.Rows[0][9].ToString() ;
            txtCostName.Text =  dtSalSetting.Rows[0][10].ToString();
            txtAccID1.Text = dtSalSetting.Rows[0][11].ToString();
            txtAccName1.Text = dtSalSetting.Rows[0][12].ToString();
            confDataTable();
        }
        /// <summary>
        /// Resolves a typed account code into a code and a name. The method acts only when the
        /// given code box has focus. KeyDown calls it for both account pairs, so only the pair
        /// being edited is touched.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused == true)
                {
                    // Exactly one match fills both boxes from the match and replaces the typed
                    // text with the stored code. Zero or several matches fall through to the
                    // search dialog.
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && !string.IsNullOrEmpty(txtAccID.Text))
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // Column 2 of the ID lookup holds the account type. Any other type
                            // than the detail type shows a warning and clears both boxes. If the
                            // lookup fails, both boxes are cleared too.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب تفصيلي ";
                                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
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
                        // An empty code opens no dialog. A non-empty code opens the shared search
                        // form with the typed text already filled in.
                        if (txtAccID.Text != String.Empty)
                        {
                            ALTENIX.PL.Account.frmAccNameSearch frmAccNameSearch = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch;
                            frmAccNameSearch.mode = 1;
                            frmAccNameSearch.txtSearch.Text = txtAccID.Text;
                            frmAccNameSearch.ShowDialog();
                            if (frmAccNameSearch.select == 1)
                            {
                                txtAccID.Text = frmAccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = frmAccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }

                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow as getAccKey, for the cost center, but with no type check. The else branch has
        /// no empty check, so pressing Enter on an empty focused cost box also opens the search
        /// dialog.
        /// </summary>
        private void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused == true)
            {
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && !string.IsNullOrEmpty(CostID.Text))
                {
                    // The code is replaced first. The name lookup on the next line then queries
                    // with the stored code.
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {
                    ALTENIX.PL.Account.frmSearchCoast cstSearch = ALTENIX.PL.Account.frmSearchCoast.get_Coast;
                    cstSearch.mode = 1;
                    cstSearch.txtSearch.Text = CostID.Text;
                    cstSearch.ShowDialog();
                    if (cstSearch.select == 1)
                    {
                        CostID.Text = cstSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = cstSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// On Enter, all three resolvers run, but only the one whose code box has focus changes
        /// anything. Focus then moves to the next control in tab order. SuppressKeyPress keeps the
        /// key from reaching the control. Escape closes the form, which runs FormClosing and saves
        /// the account codes.
        /// </summary>
        private void frmInsertSalaryEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                ApplyCostSearch(txtCostID, txtCostName);
                getAccKey(txtAccID, txtAccName);
                getAccKey(txtAccID1, txtAccName1);
                GetNextControl(ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void txtMonth_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtMonth);
        }

        /// <summary>
        /// Clears the box when its text is not an integer. No range is checked: "13" or "-4" are
        /// kept as typed. "05" parses, and its text is left unchanged.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            int result;
            bool success = int.TryParse(txt.Text, out result);
            if (!success)
            {
                txt.Clear();
            }
        }
        /// <summary>
        /// ShowDialog blocks here until the worker closes the loading form. The invoked Close can
        /// only run once the UI thread pumps messages inside that dialog. So when Call_fill
        /// returns, fillData has finished and callers can read reversedDt straight away.
        /// </summary>
        void Call_fill()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            ALTENIX.PL.frmLoading.get_frmLoading.ShowDialog();
            
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A failed fill leaves no rows, so nothing half-built or left from an earlier run is
            // shown or saved, and the loading form is still closed.
            try { fillData(); }
            catch { reversedDt.Rows.Clear(); }
            // The loading form belongs to the UI thread, so it is closed through Invoke rather
            // than from the worker thread.
            this.Invoke(new MethodInvoker(() =>
            {
                ALTENIX.PL.frmLoading.get_frmLoading.Close();  
                 
            }));
             
        }
        /// <summary>
        /// Builds the entry rows for txtMonth. Credit rows come from the per-employee salary query,
        /// and debit rows from the per-project query. A balancing row is added to the payroll
        /// account. The rows are then copied in reverse into reversedDt, and a separate deductions
        /// credit may be appended.
        /// </summary>
        void fillData()
        {
            // Column 13 of the salary settings decides whether deductions are summed and posted to
            // the deductions account. It must hold text that Convert.ToBoolean accepts.
            bool isInsurranceSepared = Convert.ToBoolean(sal.get_salarySetting().Rows[0][13].ToString());
            int DebitCount = 0;
            dt.Rows.Clear();

            CreditDt = sal.Day_salary_count(txtMonth.Text, "",false);
            DebitDt = sal.ProjectAndSalary(txtMonth.Text, "");

            decimal result;
            // rowcount starts at the credit row count and drops by one for each skipped row. It
            // ends equal to the number of credit rows added, and the debit loop uses it as its row
            // offset. rowcount2 does the same for the debit rows.
            int rowcount = CreditDt.Rows.Count;
            int rowcount2 = DebitDt.Rows.Count;
            decimal dbTotal = 0, crTotal = 0, total = 0, InsurTotal = 0;
            int Cr = 0;

            for (int i = 0; i < CreditDt.Rows.Count; i++)
            {
                // Column 23 is the employee's credit amount. Rows with an empty amount are left
                // out of the entry.
                if (CreditDt.Rows[i][23].ToString() != string.Empty)
                {
                    dt.Rows.Add();
                    dt.Rows[DebitCount][1] = CreditDt.Rows[i][23].ToString();
                    dt.Rows[DebitCount][2] = CreditDt.Rows[i][0].ToString();
                    dt.Rows[DebitCount][3] = CreditDt.Rows[i][1].ToString();
                    dt.Rows[DebitCount][4] = txtRemarks.Text;
                    // The amount text is stored as it is, but only text that parses as a decimal
                    // counts toward crTotal. A non-empty unparsable amount still makes a row and
                    // is left out of the totals.
                    if (decimal.TryParse(CreditDt.Rows[i][23].ToString(), out result))
                        crTotal += Convert.ToDecimal(CreditDt.Rows[i][23].ToString());
                    DebitCount++;
                }
                else
                    rowcount--;

                // Column 19, the deduction, is summed for every credit row, including rows skipped
                // for an empty amount, but only when deductions are posted separately.
                if (decimal.TryParse(CreditDt.Rows[i][19].ToString(), out result)&& isInsurranceSepared)
                    InsurTotal += Convert.ToDecimal(CreditDt.Rows[i][19].ToString());
            }
            DebitCount = 0;
            for (int i = 0; i < DebitDt.Rows.Count; i++)
            {
                if (DebitDt.Rows[i][1].ToString() != string.Empty)
                {
                    dt.Rows.Add();
                    // Debit rows go after the credit rows. With 3 credit rows of which 1 is empty,
                    // rowcount is 2, so the debit rows land at indexes 2 and 3. Each carries the
                    // form's cost center, and its project from column 0.
                    dt.Rows[DebitCount + rowcount][0] = DebitDt.Rows[i][1].ToString();
                    dt.Rows[DebitCount + rowcount][2] = DebitDt.Rows[i][2].ToString();
                    dt.Rows[DebitCount + rowcount][3] = DebitDt.Rows[i][3].ToString();
                    dt.Rows[DebitCount + rowcount][4] = txtRemarks.Text;
                    dt.Rows[DebitCount + rowcount][5] = txtCostID.Text;
                    dt.Rows[DebitCount + rowcount][6] = txtCostName.Text;
                    dt.Rows[DebitCount + rowcount][7] = DebitDt.Rows[i][0].ToString();
                    if (decimal.TryParse(DebitDt.Rows[i][1].ToString(), out result))
                        dbTotal += Convert.ToDecimal(DebitDt.Rows[i][1].ToString());
                    DebitCount++;
                }
                else
                    rowcount2--;
            }

            total = crTotal + InsurTotal - dbTotal;
            if (total < 0) total = total * -1;
            // The balancing row posts the absolute difference between the debits and the credits
            // with the deductions, so the entry balances. With no deductions, debits 1000 and
            // credits 700 give a 300 credit to the payroll account. When the difference is exactly
            // zero, no balancing row is added and Cr stays 0.
            if (dbTotal - crTotal - InsurTotal > 0)
            {
                Cr = 1;
                dt.Rows.Add();

                // The balancing row's index, rowcount + rowcount2, is the row just added. Column
                // 18 of the owner data supplies the decimal part of the format. If it held "00",
                // the format would be "#,0.00" and 1234.5 would become "1,234.50".
                dt.Rows[rowcount2 + rowcount][1] = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(total)));
                dt.Rows[rowcount2 + rowcount][2] = txtAccID.Text;
                dt.Rows[rowcount2 + rowcount][3] = txtAccName.Text;
                dt.Rows[rowcount2 + rowcount][4] = txtRemarks.Text;
            }
            if (dbTotal - crTotal-InsurTotal < 0)
            {
                Cr = 1;
                dt.Rows.Add();

                dt.Rows[rowcount2 + rowcount][0] = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(total)));
                dt.Rows[rowcount2 + rowcount][2] = txtAccID.Text;
                dt.Rows[rowcount2 + rowcount][3] = txtAccName.Text;
                dt.Rows[rowcount2 + rowcount][4] = txtRemarks.Text;
            }
            // Clone copies only the columns. The loop then imports the rows last to first, so the
            // balancing row comes first, followed by the debit rows and the credit rows, each in
            // reverse.
            reversedDt = dt.Clone();
            for (int dtRow = dt.Rows.Count - 1; dtRow >= 0; dtRow--)
            {
                reversedDt.ImportRow(dt.Rows[dtRow]);
            }
            if (InsurTotal > 0&& isInsurranceSepared)
            {
                reversedDt.Rows.Add();

                // The deductions row is appended at the end. Its index is the row count before the
                // add, because Cr is 1 exactly when a balancing row exists. For example, 2 credit
                // rows, 2 debit rows and a balancing row give index 5.
                reversedDt.Rows[rowcount2 + rowcount + Cr][1] = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal( InsurTotal)));
                reversedDt.Rows[rowcount2 + rowcount + Cr][2] = txtAccID1.Text;
                reversedDt.Rows[rowcount2 + rowcount + Cr][3] = txtAccName1.Text;
                reversedDt.Rows[rowcount2 + rowcount + Cr][4] = txtRemarks.Text;
            }
        }

        /// <summary>
        /// A month is required for preview, but a book is not. Call_fill returns only after
        /// reversedDt is rebuilt, and the preview form then receives that table.
        /// </summary>
        private void btnViewEntry_Click(object sender, EventArgs e)
        {
            if (txtMonth.Text == String.Empty)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب تحديد الشهر";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtMonth.Focus();
                return;
            }
            Call_fill();
            frmSalaryEntry fSE = new frmSalaryEntry("قيد الرواتب") ;
            fSE.dt = reversedDt;
            fSE.lblAcc.Text = "قيد الرواتب في " + dtpDate.Text;
            fSE.ShowDialog();

        }
        /// <summary>
        /// Setting Visible to false first matters because ShowDialog throws on a form that is
        /// already visible. The Update after ShowDialog runs only once the dialog has been closed.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            worker.RunWorkerAsync();
            ALTENIX.PL.frmLoading1.get_loading.Visible = false;
            ALTENIX.PL.frmLoading1.get_loading.ShowDialog();
            ALTENIX.PL.frmLoading1.get_loading.Update();
        }
      
        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            // Everything runs back on the UI thread through Invoke, so save_entry is free to touch
            // controls. The Update calls repaint the modal progress form while this loop holds the
            // thread. A failed save still closes the progress form and is shown; the form stays open.
            this.Invoke(new MethodInvoker(() =>
            {
                try { save_entry(); }
                catch (Exception ex)
                {
                    ALTENIX.PL.frmLoading1.get_loading.Close();
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تعذر حفظ قيد الرواتب " + Doc + "\nThe payroll entry could not be saved\n" + ex.Message;
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                    return;
                }
                ALTENIX.PL.frmLoading1.get_loading.Update();
                ALTENIX.PL.frmLoading1.get_loading.Close();
                // After a successful save, this form closes, and FormClosing writes the account
                // codes back. The steps below then open the saved document.
                this.Close();
                ALTENIX.BL.DocumentBrows br = new BL.DocumentBrows();
               
                try
                {
                    // Looks up the saved document by Doc. The current user's menu permissions,
                    // column 14, must allow opening it.
                    if (br.search_ent_doc(Doc).Rows.Count > 0)
                    {
                        DataTable dtBrows = new DataTable();
                        dtBrows = br.search_ent_doc(Doc);
                        Cursor.Current = Cursors.WaitCursor;
                        ALTENIX.BL.Gen getP = new ALTENIX.BL.Gen();
                        DataTable dtUser = new DataTable();
                        dtUser = getP.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                        if (!Convert.ToBoolean(dtUser.Rows[0][14].ToString()))
                        {
                            ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                            ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                            return;
                        }

                        // With no voucher form open on the main window, a new one is created. The
                        // document's position in column 2 is 1-based, and position stores it
                        // 0-based.
                        if (ALTENIX.PL.frmMain.get_main.EntVoucher == null)
                        {

                            ALTENIX.PL.frmMain.get_main.EntVoucher = new ALTENIX.PL.Voucher.frmEntVoucher1();
                            ALTENIX.PL.frmMain.get_main.EntVoucher.mode = 1;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtPosition.Text = dtBrows.Rows[0][2].ToString();
                            ALTENIX.PL.frmMain.get_main.EntVoucher.position = Convert.ToInt32(dtBrows.Rows[0][2].ToString()) - 1;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookNo.Text = dtBrows.Rows[0][1].ToString();
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookName.Text = dtBrows.Rows[0][3].ToString();
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtStartNo.Text = dtBrows.Rows[0][4].ToString();
                          
                           
                            ALTENIX.PL.frmMain.get_main.EntVoucher.MdiParent = ALTENIX.PL.frmMain.get_main;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.InsertEnt = true;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.Show();
                            return;
                        }

                        // An open voucher form that is in edit mode is left alone, and the user is
                        // warned. Otherwise it is closed and replaced below with one positioned at
                        // the new document.
                        if (ALTENIX.PL.frmMain.get_main.EntVoucher.edit == 1)
                        {
                            ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";

                            ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                            return;
                        }

                        ALTENIX.PL.frmMain.get_main.EntVoucher.Close();
                        ALTENIX.PL.frmMain.get_main.EntVoucher = new ALTENIX.PL.Voucher.frmEntVoucher1();
                        ALTENIX.PL.frmMain.get_main.EntVoucher.mode = 1;
                        ALTENIX.PL.frmMain.get_main.EntVoucher.txtPosition.Text = dtBrows.Rows[0][2].ToString();
                        ALTENIX.PL.frmMain.get_main.EntVoucher.position = Convert.ToInt32(dtBrows.Rows[0][2].ToString()) - 1;
                        ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookNo.Text = dtBrows.Rows[0][1].ToString();
                        ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookName.Text = dtBrows.Rows[0][3].ToString();
                        ALTENIX.PL.frmMain.get_main.EntVoucher.txtStartNo.Text = dtBrows.Rows[0][4].ToString();
                      
                        ALTENIX.PL.frmMain.get_main.EntVoucher.MdiParent = ALTENIX.PL.frmMain.get_main;
                        ALTENIX.PL.frmMain.get_main.EntVoucher.InsertEnt = true;
                        ALTENIX.PL.frmMain.get_main.EntVoucher.Show();
                      
                    }
                }
                catch { }
                  
            }));
        }
        /// <summary>
        /// Writes the entry header and then one detail line per row of reversedDt, advancing the
        /// progress form after each line. It runs on the UI thread through worker_DoWork1's Invoke.
        /// </summary>
        private void save_entry()
        {
            ALTENIX.PL.frmLoading1.get_loading.progressBar1.Maximum = reversedDt.Rows.Count;
            ALTENIX.PL.frmLoading1.get_loading.progressBar1.Value = 0;
            ALTENIX.PL.frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            ALTENIX.PL.frmLoading1.get_loading.lblMax.Text = reversedDt.Rows.Count.ToString();
            ALTENIX.PL.frmLoading1.get_loading.Update();
            String opID = "";
            string db = "0", cr = "0";
            EntID = acc.get_last_entID("").Rows[0][0].ToString();
            // A next-number result other than 1 is used as it is. A result of 1 takes the book's
            // start number from the picker instead.
            if (Convert.ToInt32(acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                EntNo = acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else EntNo = StartNo;

            // Doc joins the prefix, the book number and the entry number. Prefix "P", book 3 and
            // entry 15 give "P3/15".
            Doc = DocName + txtBookNo.Text + "/" + EntNo;

            acc.add_ent_no(Convert.ToInt32(EntNo),
                    dtpDate.Value, txtRemarks.Text, "غير مرحل",
                    Doc, Convert.ToInt32(txtBookNo.Text),
                    "no",
                    Convert.ToInt32(EntID), BookName, StartNo);
            // Lines attach to an operation already recorded for Doc if there is one. Otherwise
            // they use the last operation ID.
            if (set1.Chech_op_exist(Doc).Rows.Count > 0)
                opID = set1.Chech_op_exist(Doc).Rows[0][0].ToString();
            else
                opID = set1.get_last_op().Rows[0][0].ToString();
            for (int i = 0; i < reversedDt.Rows.Count; i++)
            {

                db = reversedDt.Rows[i][0].ToString();
                cr = reversedDt.Rows[i][1].ToString();
                if (db == string.Empty)
                    db = "0";
                if (cr == string.Empty)
                    cr = "0";

                // Column 5, the cost center code, and column 7, the project, go with each line.
                // Column 6, the cost name, is not passed.
                acc.add_ent_deteles(
                    reversedDt.Rows[i][2].ToString(),
                   Convert.ToDouble(db),
                   Convert.ToDouble(cr), reversedDt.Rows[i][4].ToString(),
                   Doc, dtpDate.Value, "غير مرحل", EntNo, EntID, "no", reversedDt.Rows[i][5].ToString(),
                      reversedDt.Rows[i][7].ToString(), "", "", "", "", "", "", "", "", txtBookNo.Text, opID,
                      "", "", "", "", "", "", "", "", "", "", "", "");
                ALTENIX.PL.frmLoading1.get_loading.progressBar1.Value = i + 1;
                ALTENIX.PL.frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                ALTENIX.PL.frmLoading1.get_loading.Update();
            }
        }
        /// <summary>
        /// The checks run in order and stop at the first failure. Read-only users are blocked. A
        /// missing month or book is reported, and a missing book opens the book picker. A missing
        /// payroll account opens its search.
        /// </summary>
        private void btnGenerateEntry_Click(object sender, EventArgs e)
        {
            // Column 4 of the admin-user lookup is true for read-only users.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";

                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (txtMonth.Text == String.Empty)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب تحديد الشهر";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtMonth.Focus();
                return;
            }
            else if (BookNo == String.Empty)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب اختيار دفتر سندات القيد";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtBookNo.PerformClick();
                return;
            }

            else if (txtAccID.Text == String.Empty)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "حساب الرواتب غير محدد";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                btnSearch.PerformClick();
                return;
            }


            // Builds the rows before saving. A row with an empty account name, column 3, blocks
            // the save. Such a row can be an employee or project without an account, or a
            // balancing or deductions row whose account name box is empty.
            Call_fill();
            for (int i = 0; i < reversedDt.Rows.Count; i++)
            {
                if (reversedDt.Rows[i][3].ToString() == string.Empty)
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يوجد حسابات مفقودة ضمن قيد الرواتب";

                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            // An empty result means no salary or project rows had amounts for the month, so
            // nothing is saved.
            if (reversedDt.Rows.Count == 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "لا يوجد سجلات على حسب المدخلات المحددة";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtAccID.Focus();
                return;
            }
            else
                call_save();

        }

        /// <summary>
        /// Runs on every close, including Escape, Cancel and after a save. It writes whatever codes
        /// the three boxes hold at that moment.
        /// </summary>
        private void frmInsertSalaryEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            sal.UpdateSalarayAcc(txtAccID.Text,txtCostID.Text, txtAccID1.Text);
        }

        /// <summary>
        /// Picks the deductions account, the same way btnSearch_Click picks the payroll account.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch acc = new ALTENIX.PL.Account.frmAccNameSearch();
            acc.mode = 1;
            if (txtAccID1.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID1.Text;
            acc.ShowDialog();
            if (acc.select == 1)
            {
                txtAccID1.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName1.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID1.Focus();
            }
        }

        /// <summary>
        /// Clears the code and name when the typed code finds no account. This runs on Leave, while
        /// getAccKey runs on Enter.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }

        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }

        /// <summary>
        /// Clears only when the code is already empty, so its name is cleared too. A code that
        /// matches no cost center is kept as typed.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if(txtCostID.Text==string.Empty)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }
    }
}
