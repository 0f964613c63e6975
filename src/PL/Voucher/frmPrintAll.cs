/*
 * Collects a book number, a voucher-number range, a printer and a copy count, and then prints each
 * voucher in that range through an Access report. On load the form reads the owner settings into
 * Point_DT and fills the printer list. The hidden txtBookNo button opens the book picker that
 * matches voucher, and stores the allowed bounds in lblFrom1 and lblEntCount. btnOk checks the
 * typed range against those bounds and sets select to 1. call_Print runs the printing on a
 * BackgroundWorker while the progress dialog loding is shown modally; the worker talks back to the
 * UI only through Invoke. A static field keeps one shared instance of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace ALTENIX.PL.Voucher
{
    public partial class frmPrintAll : Form
    {
        /// <summary>
        /// Shared instance of the form; get_printAll returns it, and frm_closed sets it back to
        /// null so the next access builds a fresh form.
        /// </summary>
        public static frmPrintAll frm;
        /// <summary>
        /// Creates the shared form on first access and returns the same object afterwards, until
        /// frm is cleared.
        /// </summary>
        public static frmPrintAll get_printAll
        {
            get
            {
                if (frm == null) 
                {
                    frm = new frmPrintAll();
                }

                return frm;
            }
        }
        /// <summary>
        /// Owner settings row loaded in frmPrintAll_Load; print_sales reads Rows[0][19] from it, so
        /// the form must have loaded before printing or that index throws.
        /// </summary>
        DataTable Point_DT= new DataTable();
        
        public frmPrintAll()
        {
            InitializeComponent();
                 // The first form built directly also becomes the shared instance; later forms
                 // leave frm alone.
                 if (frm == null) frm = this;
        }
        /// <summary>
        /// Clearing frm makes get_printAll create a new form instead of returning a closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Header rows of the vouchers to print, as returned by get_sales_to_print; the click
        /// handler for txtBookNo declares its own local dt, which hides this field there.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail lines of the voucher currently being written to the Print table.
        /// </summary>
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Progress dialog shown by call_Print and updated from the worker thread through Invoke.
        /// </summary>
        frmLoading1 loding = new frmLoading1();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.entvoucher ent = new ALTENIX.BL.entvoucher();
        ALTENIX.BL.ChequeIN chicIn = new ALTENIX.BL.ChequeIN();
        ALTENIX.BL.ChecqueOut chicOut = new ALTENIX.BL.ChecqueOut();
        ALTENIX.BL.RecNotVoucher rec = new ALTENIX.BL.RecNotVoucher();
        ALTENIX.BL.PayNotVoucher pay = new ALTENIX.BL.PayNotVoucher();
        ALTENIX.BL.Pruch pruch = new ALTENIX.BL.Pruch();
        ALTENIX.BL.Sales sales = new ALTENIX.BL.Sales();
        ALTENIX.BL.records rec1 = new ALTENIX.BL.records();
        ALTENIX.BL.STransfer strans = new ALTENIX.BL.STransfer();
        ALTENIX.BL.StorIn storin = new ALTENIX.BL.StorIn();
        ALTENIX.BL.StorOut storout = new ALTENIX.BL.StorOut();
        /// <summary>
        /// The book picker forms here and below are shown by txtBookNo_Click; each exposes select
        /// and a dataGridView1 whose current row gives the book number (cell 0) and first voucher
        /// number (cell 2).
        /// </summary>
        ALTENIX.PL.Stock.frmPruchBook pruchBook = new ALTENIX.PL.Stock.frmPruchBook();
        ALTENIX.PL.Stock.frmSalesBook salesBook = new ALTENIX.PL.Stock.frmSalesBook();
        ALTENIX.PL.Stock.frmStorOutBook storOutBook = new ALTENIX.PL.Stock.frmStorOutBook();
        /// <summary>
        /// Report name to print; when left empty, print_sales takes the name from column 1 of the
        /// first row of get_report.
        /// </summary>
        public string SelectReport = "";
        public string act;
        /// <summary>
        /// Reset to 0 on load and set to 1 only when btnOk accepts the range.
        /// </summary>
        public int select = 0;
        public bool chkEnglish = false ;
        /// <summary>
        /// Voucher kind key, compared case-sensitively: rec, pay, ent, chicin, chicout, prush,
        /// sales, Sreturn, Preturn, Strans, Storin, Storout or ServiceVoucher pick a book picker,
        /// but worker_DoWork prints only for sales.
        /// </summary>
        public string voucher;
        /// <summary>
        /// One message dialog reused for every warning and error shown by this form.
        /// </summary>
        frmOK ok = new frmOK();
        frmRecNotBook RecBook = new frmRecNotBook();
        frmPayNotBook payBook = new frmPayNotBook();
        frmEntBook EntBook = new frmEntBook();
        frmChequeINBook chicInBook = new frmChequeINBook();
        frmChequeOutBook chicOutBook = new frmChequeOutBook();
        ALTENIX.BL.Sreturn sreturn = new ALTENIX.BL.Sreturn();
        ALTENIX.BL.Preturn preturn = new ALTENIX.BL.Preturn();
        ALTENIX.PL.Stock.frmSreturnBook SreturnBook = new ALTENIX.PL.Stock.frmSreturnBook();
        ALTENIX.PL.Stock.frmPreturnBook PreturnBook = new ALTENIX.PL.Stock.frmPreturnBook();
        ALTENIX.PL.Stock.frmSTransferBook StransBook = new ALTENIX.PL.Stock.frmSTransferBook();
        ALTENIX.PL.Stock.frmStorInBook storinBook = new ALTENIX.PL.Stock.frmStorInBook();
        ALTENIX.BL.ServiceVoucher service = new ALTENIX.BL.ServiceVoucher();
        ALTENIX.PL.Stock.frmServiceVocherBook ServiceBook = new ALTENIX.PL.Stock.frmServiceVocherBook();
        ALTENIX.BL.records Records = new ALTENIX.BL.records();

        #region printDefaultPrinter

        /// <summary>
        /// Win32 call that changes the system default printer; btnOk uses it to make the printer
        /// picked in cboLocalPrinters the default.
        /// </summary>
        [DllImport("Winspool.drv", EntryPoint = "SetDefaultPrinter")]
        static extern bool SetDefaultPrinter(string printerName);
        #endregion 

        #region LoadPrinter
        /// <summary>
        /// Lists the installed printers and preselects the default one (as the printer dialog
        /// frmSelectPrenter does; Mono has no WMI). If there is none, nothing is selected.
        /// </summary>
        private void LoadPrinters()
        {
            Cursor.Current = Cursors.WaitCursor;
            cboLocalPrinters.Items.Clear();
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                cboLocalPrinters.Items.Add(printer);
            // With the DropDownList style, Text returns the selected item, which is what btnOk
            // compares against the default printer name.
            cboLocalPrinters.SelectedItem = new System.Drawing.Printing.PrinterSettings().PrinterName;
        }
        #endregion 

        #region print
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null becomes an empty string.
        /// </summary>
        static string sql_text(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// For each voucher header in dt, this clears the Print table, writes one row per detail
        /// line with header values repeated on every row, and then opens and prints the report
        /// txtCopies times. A separate hidden Access instance is opened and closed for every
        /// voucher. It runs on the worker thread, so every change to loding goes through Invoke.
        /// </summary>
        void print_sales()
        {
            ALTENIX.BL.Gen repGen = new ALTENIX.BL.Gen();
            repGen.add_owner_to_rep();
            // The book number and range come straight from the text of txtBookNo, txtFrom and
            // txtTo.
            dt = sales.get_sales_to_print(txtBookNo.Text,txtFrom.Text ,txtTo.Text );

            String rep_name = "",num1="",rec1 = "",discount = " ",notes = " ", points = " ", vNo = "";
            if (SelectReport == string.Empty) rep_name = repGen.get_report().Rows[0][1].ToString();
            else rep_name = SelectReport;

            ALTENIX.DAL.DataAccessLayer1 dal = new ALTENIX.DAL.DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> rec10=new List<ALTENIX.BL.CurrencyInfo>();
            rec10.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency)); 
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Column 12 of the header row is the key used to fetch this voucher's detail lines
                // in the configured language.
                dt1 = sales.get_last_sales_deteles(dt.Rows[i][12].ToString(), Properties.Settings.Default.language);
                    
                // A new Access application on the report database, hidden; every path below closes
                // it and quits without saving.
                Microsoft.Office.Interop.Access.Application access = new Microsoft.Office.Interop.Access.Application();
                access.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                access.Visible = false;

                notes =dt.Rows[i][1].ToString();
                discount  =dt.Rows[i][2].ToString();
                points =dt.Rows[i][3].ToString() ;
                num1 = dt.Rows[i][11].ToString() ;
                if (num1 == string.Empty) num1 = "0";
                // Owner column 18 is appended after 0. to build the pattern, so if it holds 00 the
                // pattern is {0:#,0.00} and 1234.5 becomes 1,234.50; an empty column 11 counts as
                // 0.
                num1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", System.Convert.ToDouble(num1)));
                rec1 = (Convert.ToDouble(num1) + Convert.ToDouble(dt.Rows[i][9].ToString())).ToString();
                rec1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", rec1);
                // The sum is finally formatted with the same owner column 18 pattern as num1.
                rec1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", System.Convert.ToDouble(rec1)));

                try
                {
                    // If the data layer cannot open, Access is shut down and the whole method
                    // returns, so no later voucher is printed and no message is shown here.
                    dal.open();
                }
                catch
                {

                    access.CloseCurrentDatabase();
                    access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                    access = null;
                    return;
                   
                }
                // Emptying Print before each voucher means the report only sees the lines written
                // for the current voucher.
                dal.ExecuteCommand("DELETE FROM Print");

                // Invoke runs this on the UI thread and waits for it; the bar maximum is this
                // voucher's detail count.
                this.Invoke((MethodInvoker)(() =>
                    {
                        loding.progressBar1.Maximum =dt1.Rows.Count  ;
                        loding.progressBar1.Value = 0;
                        loding.lblProcess.Text = "جار تجهيز التقرير";
                        loding.lblMax.Text = dt1.Rows.Count.ToString();
                        loding.Update();
                        loding.Update();
                    }));
                // The delegate is built once and reused; it captures the loop variable x, which C#
                // shares across iterations of a for loop, so each synchronous Invoke shows the
                // current row, e.g. 1, 2, 3 for three lines.
                MethodInvoker loding1 = null;
                for (int x = 0; x < dt1.Rows.Count; x++)
                {
                   // F1 to F18 take detail columns 0 to 17, so each detail row needs at least 18
                   // columns. F19 to F33 take header values: column 0, notes, discount, points,
                   // columns 4 to 9, vNo, column 10, num1, rec1 and column 13.
                   dal.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33)" +
                       "VALUES('" + sql_text(dt1.Rows[x][0].ToString()) +"','" + sql_text(dt1.Rows[x][1].ToString()) + "','" + sql_text(dt1.Rows[x][2].ToString()) + "','" + sql_text(dt1.Rows[x][3].ToString()) +  "'" +
                       ",'" + sql_text(dt1.Rows[x][4].ToString()) + "','" + sql_text(dt1.Rows[x][5].ToString()) +  "','" + sql_text(dt1.Rows[x][6].ToString()) +  "','" + sql_text(dt1.Rows[x][7].ToString()) +"'" +
                       ",'" + sql_text(dt1.Rows[x][8].ToString()) + "','" + sql_text(dt1.Rows[x][9].ToString()) +  "','" + sql_text(dt1.Rows[x][10].ToString()) +  "','" + sql_text(dt1.Rows[x][11].ToString()) +"'" +
                       ",'" + sql_text(dt1.Rows[x][12].ToString()) + "','" + sql_text(dt1.Rows[x][13].ToString()) +  "','" + sql_text(dt1.Rows[x][14].ToString()) +  "','" + sql_text(dt1.Rows[x][15].ToString()) +"'" +
                       ",'" + sql_text(dt1.Rows[x][16].ToString()) + "','" + sql_text(dt1.Rows[x][17].ToString()) +  "','" + sql_text(dt.Rows[i][0].ToString()) +  "','" + sql_text(notes) +"'" +
                       ",'" + sql_text(discount) + "','" + sql_text(points) +  "','" + sql_text(dt.Rows[i][4].ToString()) + "','" + sql_text(dt.Rows[i][5].ToString()) + "'" +
                       ",'" + sql_text(dt.Rows[i][6].ToString()) + "','" + sql_text(dt.Rows[i][7].ToString()) +  "','" + sql_text(dt.Rows[i][8].ToString()) + "','" + sql_text(dt.Rows[i][9].ToString()) + "'" +
                       ",'" + sql_text(vNo) + "','" + sql_text(dt.Rows[i][10].ToString()) +  "','" + sql_text(num1) + "','" + sql_text(rec1) + "'" +
                       ",'" + sql_text(dt.Rows[i][13].ToString()) + "')");
                   
                   if (loding1 == null)
                     loding1 = new MethodInvoker((() =>
                     {
                        loding.progressBar1.Value =x + 1;
                         loding.lblCounter.Text = (x + 1).ToString();
                         loding.Update();
                         loding.Update();
                     }));
                   
                   this.Invoke(loding1);

                }
                System.Threading.Thread.Sleep(1000);
                try
                {
                    // txtCopies is parsed on every pass; 0 or a negative count prints nothing. The
                    // first failing open or print leaves the loop silently, and the cleanup below
                    // still runs.
                    for (int j = 0; j < Convert.ToInt32(txtCopies.Text); j++)
                    {
                        access.DoCmd.OpenReport(rep_name, Microsoft.Office.Interop.Access.AcView.acViewPreview);
                        access.DoCmd.PrintOut();
                    }
                }
                catch { }

                // The connection and Access are closed per voucher, matching the open done at the
                // start of each iteration.
                dal.close();
                access.CloseCurrentDatabase();
                access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                access = null;
                
            }
        }
        #endregion

        #region btnOk
        /// <summary>
        /// Validates the range before accepting the dialog. chk_numiric1 empties any non-integer
        /// text, so 12a is treated like an empty field and gets the first message. With bounds 1
        /// and 50, a range of 5 to 60 is rejected and 5 to 50 is accepted; only these two bounds
        /// are compared.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The default printer is changed before the range is validated, so it changes even
            // when the range is rejected. Only another printer than the default needs the change
            // (Winspool, which Mono lacks).
            if (cboLocalPrinters.Text != new System.Drawing.Printing.PrinterSettings().PrinterName)
                SetDefaultPrinter(cboLocalPrinters.Text);
            chk_numiric1(txtFrom);
            chk_numiric1(txtTo);
            if (txtFrom.Text == string.Empty || txtTo.Text == string.Empty)
            {
                ok.lblText.Text = "يجب تحديد مجال ارقام السندات للطباعة";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else if (Convert.ToInt32(txtFrom.Text) < Convert.ToInt32(lblFrom1.Text) || Convert.ToInt32(txtTo.Text) > Convert.ToInt32(lblEntCount.Text))
            {
                ok.lblText.Text = "مجال الطباعة المحدد خارج المجال المتوفر للطباعة";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else
            {
                // Leaves select at 1 for the code that opened the dialog, then closes; printing
                // itself starts only through call_Print.
                select = 1;
                this.Close();
            }
        }
        #endregion
       
        #region workers

        /// <summary>
        /// Starts the worker and then shows loding modally, so this call blocks until worker_DoWork
        /// closes loding. Visible is set to false first because ShowDialog throws on a form that is
        /// already visible.
        /// </summary>
        public void call_Print()
        {

            BackgroundWorker Worker = null;
            Worker = new BackgroundWorker();
            Worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            Worker.RunWorkerAsync();
            loding.Visible = false;
            loding.ShowDialog();
            loding.Update();

        }
        /// <summary>
        /// Only the sales kind prints. An exception closes loding and shows its message on the UI
        /// thread. Afterwards the final Invoke always runs, closing loding (which ends the
        /// ShowDialog in call_Print) and then this form.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try { if (voucher == "sales") print_sales(); }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    loding.Close();
                    ok.lblText.Text = ex.Message;
                    ok.lblText.ForeColor = Color.Red; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.ShowDialog();
                }));
            }
           
            this.Invoke((MethodInvoker)(() => 
            {
                // If updating loding fails, an error message is shown before both forms are
                // closed.
                try 
                {
                    loding.Update(); 
                } 
                catch 
                {
                    ok.lblText.Text="تعذر فتح ملف التقارير";
                    ok.lblText.ForeColor=Color.Red ;ok.lblText.BackColor =SystemColors.GradientInactiveCaption ;ok.ShowDialog();
                }
                loding.Close();
                this.Close(); }));
        }
        #endregion 

        #region chkAll
        /// <summary>
        /// Checking copies the whole available range into the fields and locks them; unchecking
        /// unlocks them but keeps the copied numbers.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked)
            {
                txtFrom.Text = lblFrom1.Text;
                txtTo.Text = lblEntCount.Text;
                txtFrom.Enabled = false;
                txtTo.Enabled = false;
            }
            else
            {
                txtFrom.Enabled = true;
                txtTo.Enabled = true;
            }
        }
        #endregion 

        /// <summary>
        /// Reloads the owner settings and printers each time the form loads; select is reset so an
        /// earlier acceptance does not carry over, and KeyPreview lets the form see Escape and
        /// Enter before the focused control does.
        /// </summary>
        private void frmPrintAll_Load(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            select = 0;
            LoadPrinters();
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
        }

        private void frmPrintAll_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain Escape or Enter matches; Shift+Enter
            // does nothing here.
            if (e.KeyData == Keys.Escape) this.Close();
            if (e.KeyData == Keys.Enter) btnOk.PerformClick();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region txtBookNo
        /// <summary>
        /// Each voucher kind has a branch of the same shape: show its book picker, and if a row was
        /// chosen, take the book number from cell 0 and fetch that book's voucher numbers. When
        /// none are found, both bounds are set to 0 and the range is cleared. Otherwise the lower
        /// bound is cell 2 of the chosen row and the upper bound is column 0 of the last fetched
        /// row.
        /// </summary>
        private void txtBookNo_Click(object sender, EventArgs e)
        {
            DataTable dt;
            #region Quid
            if (voucher == "rec")
            {
                RecBook.ShowDialog();
                // select equal to 1 means a book row was chosen; cancelling skips to the reset at
                // the end with the old bounds kept.
                if (RecBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = RecBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    // Convert.ToInt32 throws if cell 0 does not hold an integer.
                    dt = rec.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = RecBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = RecBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    // If the fetched rows end with voucher 37, the upper bound becomes 37.
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();

                }
            }
            #endregion
            if (voucher == "pay")
            {
                payBook.ShowDialog();
                if (payBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = payBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = pay.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = payBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = payBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "ent")
            {
                EntBook.ShowDialog();
                if (EntBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = EntBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = ent.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = EntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = EntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "chicin")
            {
                chicInBook.ShowDialog();
                if (chicInBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = chicInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = chicIn.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = chicInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = chicInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "chicout")
            {
                chicOutBook.ShowDialog();
                if (chicOutBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = chicOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = chicOut.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = chicOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = chicOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "prush")
            {
                pruchBook.ShowDialog();
                if (pruchBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = pruchBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = pruch.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = pruchBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = pruchBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            // The sales branch is the one whose book number print_sales later passes to
            // get_sales_to_print.
            if (voucher == "sales")
            {
                salesBook.ShowDialog();
                if (salesBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = salesBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = sales.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = salesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = salesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Sreturn")
            {
                SreturnBook.ShowDialog();
                if (SreturnBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = SreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = sreturn.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = SreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = SreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Preturn")
            {
                PreturnBook.ShowDialog();
                if (PreturnBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = PreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = preturn.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = PreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = PreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Strans")
            {
                StransBook.ShowDialog();
                if (StransBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = StransBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = strans.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = StransBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = StransBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Storin")
            {
                storinBook.ShowDialog();
                if (storinBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = storinBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = storin.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = storinBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = storinBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Storout")
            {
                storOutBook.ShowDialog();
                if (storOutBook.select == 1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = storOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = storout.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = storOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = storOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            // The last kind follows the same pattern, using the service voucher book and its own
            // number lookup.
            if (voucher == "ServiceVoucher")
            {
                ServiceBook.ShowDialog();
                if(ServiceBook.select==1)
                {
                    dt = new DataTable();
                    txtBookNo.Text = ServiceBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = service.get_last_service_voucher_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }
                    txtFrom.Text = ServiceBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = ServiceBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            // Every path that does not return reaches this reset, so the range fields end up empty
            // and editable while lblFrom1 and lblEntCount keep the bounds.
            chkAll.Checked = false;
            txtFrom.Clear();
            txtTo.Clear();
            txtTo.Enabled = true;
            txtFrom.Enabled = true;
            
        }
        #endregion
        #region text

        /// <summary>
        /// The field being edited is shown in yellow and goes back to white when focus leaves it.
        /// </summary>
        private void txtFrom_Enter(object sender, EventArgs e)
        {
            txtFrom.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Leaving the field also empties it unless it holds a whole number.
        /// </summary>
        private void txtFrom_Leave(object sender, EventArgs e)
        {
            txtFrom.BackColor = Color.White;
            chk_numiric1(txtFrom);
        }

        private void txtTo_Leave(object sender, EventArgs e)
        {
            txtTo.BackColor = Color.White;
            chk_numiric1(txtTo);
        }

        private void txtTo_Enter(object sender, EventArgs e)
        {
            txtTo.BackColor = Color.Yellow;
        }
        #endregion

        /// <summary>
        /// Copy count is checked only when focus leaves the field.
        /// </summary>
        private void txtCopies_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtCopies);
        }
        /// <summary>
        /// Any text that does not parse as an Int32 becomes 1, e.g. abc or 3.5; a negative number
        /// such as -3 parses and is kept.
        /// </summary>
        void chk_numiric(TextBox txt)
        {
            int a;
            bool checkNum = Int32.TryParse(txt.Text, out a);
            if (!checkNum) txt.Text = "1";
        }
        /// <summary>
        /// Unlike chk_numiric, text that does not parse is cleared rather than replaced, so btnOk
        /// then reports a missing range.
        /// </summary>
        void chk_numiric1(TextBox txt)
        {
            int a;
            bool checkNum = Int32.TryParse(txt.Text, out a);
            if (!checkNum) txt.Clear();
        }
    }
}
