/*
 * Shows account balances in a grid, with an embedded search form for filters, and can print,
 * preview, export or open a statement for the selected account. The Shown event runs load(), which
 * restores saved checkbox options and docks frmSearchOption inside tabControl2. Pressing button4
 * collects the filters and starts a BackgroundWorker. The worker pushes the chosen cost entries,
 * fetches the table through acc_table, then moves to the UI thread to bind the grid and compute
 * the totals. One blank row is appended to every loaded table; total() and every print loop skip
 * it, and CellPainting draws the three totals into it. Closing the form saves the checkbox
 * options, and the static frm field keeps a single shared instance.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.IO;
using System.Drawing.Printing;
using FastReport;
namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmCurrentBalance : Form
    {
        /// <summary>
        /// Used only for ChicPermission(), which decides whether the cheque columns 3 and 4 and the
        /// ChicPnl checkboxes are shown.
        /// </summary>
        ALTENIX.BL.SpecInstall Spec = new BL.SpecInstall();
        /// <summary>
        /// Holds "print" or "prevew", set by btnPrint_Click and btnPrintPreviw_Click before
        /// callPrint. print() treats any value other than "print" as preview. PrintFastReport acts
        /// only on the two exact values.
        /// </summary>
        string PrintMode = "";
        ALTENIX.BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Formatted totals of grid columns 2, 3 and 4, written by total(). The same three strings
        /// are painted into the blank last row, stored in columns F6 to F8 of every Print row, and
        /// copied into every FastReport row. They stay null until total() first runs.
        /// </summary>
        string amt1, amt2, amt3;
        public frmCurrentBalance()
        {

            InitializeComponent();
            BL.ToolTripText tip = new BL.ToolTripText { frm = this, tip = toolTip1 };
            tip.Apply_toolTip();
            // A form built directly with new also becomes the shared instance when none exists.
            // The FormClosed handler clears it again.
            if (frm == null)
                frm = this;
            // DoubleBuffered is a protected property of Control, so it is set on the grid through
            // reflection with the NonPublic and Instance flags. This reduces flicker from the
            // custom drawing in CellPainting.
            typeof(Control).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.NonPublic).
            SetValue(dataGridView1, true, null);
         

        }
       
        /// <summary>
        /// Shared instance handed out by get_c_balance. It is cleared both by frm_closed and by
        /// frmCurrentBalance_FormClosed.
        /// </summary>
        public static frmCurrentBalance frm;
        /// <summary>
        /// Embedded filter form. Its controls supply every argument of acc_table and the wording of
        /// lblData, and button8 copies them into the statement form.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        ALTENIX.BL.AccStatment acc = new BL.AccStatment();
        static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Creates the form lazily on first access and hooks frm_closed to it. After that form
        /// closes, the next access builds a fresh one.
        /// </summary>
        public static frmCurrentBalance get_c_balance
        {
            get
            {

                if (frm == null)
                {
                    frm = new frmCurrentBalance();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        /// <summary>
        /// Spreads spare horizontal space evenly over the visible columns. Example: grid width
        /// 1000, row headers 40, no scrollbar, and four visible columns totalling 600 leave 360, so
        /// each column gains 90 and that width becomes its minimum. Integer division drops any
        /// remainder, so 362 spread over 4 columns still adds 90 each.
        /// </summary>
        void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            int min_size_of_col = 0;
            int total_col_size = 0;
            int total_col_size_new = 0;
            int culomn_is_visible = 0;
            int col_total = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                int size = dgv.Columns[i].Width;
                // Setting AutoSizeMode to None and then writing back the width just read keeps the
                // displayed width. Auto-sizing therefore cannot recompute it after the extra space
                // is added.
                dgv.Columns[i].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = size;
            }

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    total_col_size = total_col_size + dgv.Columns[i].Width;
                    culomn_is_visible++;
                }
            }
            // When the visible rows are taller than the grid, a vertical scrollbar takes up width,
            // so its system width is reserved.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                col_total = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                col_total = 0;
            }
            total_col_size_new = dgv.Width - total_col_size - dgv.RowHeadersWidth - (col_total);

            // When the columns already overflow, the widths stay as frozen above and nothing is
            // added.
            if (total_col_size_new < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // The division only runs inside this visible check, so a grid with no visible
                // columns never divides by zero.
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + (total_col_size_new / culomn_is_visible);
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        /// <summary>
        /// Columns are addressed by position: 0 account ID, 1 name, 2 balance, 3 cheque balance, 4
        /// balance after cheques. This matches the order of the table returned by acc_table.
        /// </summary>
        void EnName()
        {
            dataGridView1.Columns[0].HeaderText = "Acc ID";
            dataGridView1.Columns[1].HeaderText = "Acc Name";
            dataGridView1.Columns[2].HeaderText = "Balance";
            dataGridView1.Columns[3].HeaderText = "Check balance";
            dataGridView1.Columns[4].HeaderText = "A/Check balance";
        }
        /// <summary>
        /// Prepares the grid after each load or panel toggle: no sorting, row highlighting, hiding
        /// of columns, English headers, then column widening.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // With sorting off the rows keep their loaded order. The blank totals row
                // therefore stays at the last index, where CellPainting and the print loops expect
                // it.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() == "حساب عام رئيسي")
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 170);
           }
            // Users without cheque permission see neither the cheque balance nor the balance after
            // cheques.
            if(!Spec.ChicPermission())
            {
                 dataGridView1.Columns[4].Visible=false;
                 dataGridView1.Columns[3].Visible = false;

            }
             
            if (ALTENIX.Properties.Settings.Default.language == "en")
                EnName();
            dataGridView1.Columns[5].Visible = false;
            // Runs last, so columns hidden above are excluded from the width count and the
            // widening.
            auto_col(dataGridView1);
        }
         /// <summary>
         /// Sums columns 2, 3 and 4 only over rows whose column 5 holds this literal, so
         /// highlighted rows of the other type add nothing. The loop stops before the last row,
         /// which is the appended blank row. It then formats each sum and sets the report title in
         /// lblData.
         /// </summary>
         void total()
        {
            double tCredit = 0;
            double tDebit = 0;
            double t_after_chic = 0;
                try
                {
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty&&dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()=="حساب تفصيلي")
                            tCredit += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                        if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() == "حساب تفصيلي")
                            tDebit += Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() == "حساب تفصيلي")
                            t_after_chic += Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());

                    }
                    amt1 = tCredit.ToString();
                    amt2 = tDebit.ToString();
                    amt3 = t_after_chic.ToString();
                    // The format is "#,0." followed by owner column 18. Example: if that column
                    // holds "00", a sum of 1234.5 becomes "1,234.50".
                    amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}",
                        Convert.ToDouble(tCredit)));
                    amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}",
                        Convert.ToDouble(tDebit)));
                    amt3 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}",
                       Convert.ToDouble(t_after_chic)));
                }
                catch
                {

                }

                DataTable dt_date = new DataTable();
                dt_date = gen.get_min_max_op_date();
                // The title conditions are checked in turn and later ones overwrite earlier ones.
                // A month wins over a single day, which wins over a date range. The full operation
                // date span is used only when no filter is set, and txtRemarks is always appended.
                if (!search.chkSp.Checked && !search.chkDate.Checked && search.txtMonth.Text == string.Empty)
                    lblData.Text = "أرصدة الحسابات من تاريخ " + dt_date.Rows[0][0].ToString() + " لغاية " + dt_date.Rows[0][1].ToString()+" "+txtRemarks.Text; 
                if (search.chkSp.Checked)
                    lblData.Text = "أرصدة الحسابات من تاريخ " + search.DtpSpFrom.Text + " لغاية "
                        + search.DtpSpTo.Text +" "+txtRemarks.Text;
                if (search.chkDate.Checked)
                    lblData.Text = "أرصدة الحسابات ليوم " + search.dtpDate.Text+" "+txtRemarks.Text;
                if (search.txtMonth.Text != string.Empty)
                    lblData.Text = "أرصدة الحسابات لشهر " + search.txtMonth.Text+" "+txtRemarks.Text;
        }
        /// <summary>
        /// Last table returned by acc_table, including the appended blank row. It is replaced on
        /// every load.
        /// </summary>
        public System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Runs on the BackgroundWorker thread. The query runs there, and all grid work is
        /// marshalled to the UI thread through Invoke.
        /// </summary>
        void  load_table()
        {
            dt = null;
        
            // Passes every search-form filter plus this form's checkboxes and both remarks. The
            // DateTimePicker values are used even when their date options are unchecked.
            dt = acc.acc_table(search.txtAccID.Text, Convert.ToDateTime(search.DtpSpFrom.Value),
          Convert.ToDateTime(search.DtpSpTo.Value), search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text,
          search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text,
          Convert.ToDateTime(search.dtpDate.Value), 
          search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text,
          search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text,
          search.txtStockBook.Text, chkBalanced.Checked, chkonlyDebit.Checked, chkonlyCredit.Checked
          , txtRemarks.Text, chkReject.Checked,chkReturn.Checked,chkShekaya.Checked,txtRemarks2.Text);
            // Appends the blank row that becomes the totals row. total(), print() and
            // PrintFastReport stop one row short so that it is skipped.
            dt.Rows.Add();

            this.Invoke((MethodInvoker)(() =>
            {
                dataGridView1.DataSource = dt;
                total();
                // For each column, finds the longest text among all rows. Ties keep the earlier
                // value because the comparison is strict. Example: "12", "1,500" and "" give
                // "1,500".
                var colsLargestRow = Enumerable.Range(0, dt.Columns.Count).Select(col => (from DataRow row in dt.AsEnumerable() select row[col].ToString()).Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // A column whose every value is empty gets no text-based minimum width.
                    if (colsLargestRow[i].Length > 0)
                        dataGridView1.Columns[i].MinimumWidth = System.Windows.Forms.TextRenderer.MeasureText(colsLargestRow[i].ToString(), dataGridView1.Font).Width;
                }
                try
                {
                    // Restores the row that was current before reloading. If that index is past
                    // the new row count, the indexer throws and the catch leaves the selection as
                    // binding set it.
                    dataGridView1.CurrentCell = dataGridView1[0, selectedRow];
                    dataGridView1.FirstDisplayedCell = dataGridView1[0, selectedRow];
                }
                catch { }
                resize_dgv(dataGridView1);
                // Closing the loading dialog ends the modal ShowDialog in call_load_table, which
                // lets the caller continue.
                frmLoading.get_frmLoading.Close();
            }));

        
        }

        /// <summary>
        /// RunWorkerAsync must come before ShowDialog, because ShowDialog blocks until the dialog
        /// is closed. While the dialog is open its message loop still runs the Invoke from
        /// load_table. On success load_table closes the dialog; on any exception from DoWork the
        /// completed handler closes it and shows the message in red.
        /// </summary>
        void call_load_table()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error == null) return;
                frmLoading.get_frmLoading.Close();
                frmOK.get_Ok.lblText.Text = ev.Error.Message;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            };
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();

        }
        /// <summary>
        /// Cost selections are saved before the table is loaded, so acc_table sees the current
        /// choice.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            updat_selected_cost();
            load_table();
        }
        /// <summary>
        /// Sends each row of the search form's dataGridView3 to acc.update_selected_cost_list as
        /// the pair of cell 0 and cell 1. A cell with a null Value throws here, which reaches the
        /// error dialog in call_load_table.
        /// </summary>
        void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++) {

                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(),
                    search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }
        /// <summary>
        /// Handler of the reload button, which the search form also holds through search.btn. It
        /// runs load_table through call_load_table; that call blocks until the loading dialog
        /// closes, so update_all_balance runs only after the grid is filled.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
             // When owner column 26 is true, the operation range is reset to the full minimum and
             // maximum before loading.
             if(Convert.ToBoolean( gen.get_owner().Rows[0][26].ToString()))
             {
                 search.txtOpMin.Text=gen.get_max_min_op().Rows[0][0].ToString();
                 search.txtOpMax.Text=gen.get_max_min_op().Rows[0][1].ToString();
             }
                  // btnFalg is shown only when the operation range differs from the full range
                  // returned by get_max_min_op.
                  if(search.txtOpMin.Text== gen.get_max_min_op().Rows[0][0].ToString()&&search.txtOpMax.Text== gen.get_max_min_op().Rows[0][1].ToString())
                      btnFalg.Visible = false;
                      else  btnFalg.Visible = true;
            try
            {
                // Remembers the current row for load_table. With no current cell the exception is
                // swallowed and the previous value is kept.
                selectedRow = dataGridView1.CurrentCell.RowIndex;
            }
            catch { }
            // When owner column 11 is "True" and the search panel is open, the panel is collapsed
            // through btnSwtch before the results appear.
            if(gen.get_owner().Rows[0][11].ToString()=="True" && tabControl2.Visible)
                btnSwtch.PerformClick();
           
            tabControl1.SelectedIndex = 0;
            call_load_table();
              gen.update_all_balance();
        }

       

        /// <summary>
        /// A double-click with RowIndex -1 is on a column header. It opens frmColumnsSearch for
        /// that column on this grid and allows replace only on read-only columns. Any open form
        /// with the name frmColumnsSearch is closed first, so only one stays open.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;

                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form existingForm = Application.OpenForms["frmColumnsSearch"];
                if (existingForm != null)
                    existingForm.Close();
                frm.Show(this);
            }
        }

        private void frmCurrentBalance_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Prints only when the printer-selection dialog reports select equal to 1. Its txtCopies
        /// is read later for the number of copies.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }
        /// <summary>
        /// The first value from getFastReportRpt chooses the engine. False uses the Access report,
        /// filled on the UI thread while a hidden progress dialog is shown modally; true builds the
        /// FastReport directly, showing an error message if it fails.
        /// </summary>
        public void callPrint()
        {

             if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
             {
                 System.ComponentModel.BackgroundWorker worker = null;
                 worker = new System.ComponentModel.BackgroundWorker();
                 worker.DoWork += Print_DoWork;
                 worker.RunWorkerAsync();
                 frmLoading1.get_loading.Visible = false;
                 frmLoading1.get_loading.ShowDialog();
                 frmLoading1.get_loading.Update();
             }
            else
             {
                 try
                 {
                     PrintFastReport();

                 }
                 catch
                 {
                     frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                     frmOK.get_Ok.lblText.ForeColor = Color.Red;
                     frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                     frmOK.get_Ok.ShowDialog();
                 }

             }
        }
        /// <summary>
        /// The worker only queues print() onto the UI thread while callPrint opens the modal
        /// progress dialog. The dialog is closed after print() whether it succeeded or failed,
        /// which returns control to callPrint.
        /// </summary>
        public void Print_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    print();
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
        /// <summary>
        /// Refills the Print table with one row per grid row, except the blank last one, then opens
        /// the Access report named in row 13, column 1 of get_report from the database at
        /// reportDir. In print mode the report is printed and Access is closed; otherwise Access
        /// stays open with a visible, maximized preview.
        /// </summary>
        void print()
        {
            // The maximum equals the number of rows inserted by the loop below, so the bar reaches
            // its end exactly.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            var app = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            string reportName = gen.get_report().Rows[13][1].ToString();
            ALTENIX.DAL.DataAccessLayer1 dal = new DAL.DataAccessLayer1();
            gen.add_owner_to_rep();
            try
            {
                // If the database cannot be opened, the Access instance is shut down without
                // saving and nothing is printed.
                dal.open();
            }
            catch
            {
                app.CloseCurrentDatabase();
                app.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                app = null;
                return;
            }
            // Clears earlier contents so the report shows only this run's rows.
            dal.ExecuteCommand(@"DELETE FROM Print");
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                // Single quotes in cell text are doubled so the values stay inside the SQL string
                // literals. Each row also repeats the three formatted totals.
                dal.ExecuteCommand(@"INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8)VALUES" +
                  "('"+dataGridView1.Rows[i].Cells[0].Value.ToString().Replace("'", "''")+"','"+dataGridView1.Rows[i].Cells[1].Value.ToString().Replace("'", "''")+"'" +
                   ",'"+dataGridView1.Rows[i].Cells[2].Value.ToString().Replace("'", "''")+"','"+dataGridView1.Rows[i].Cells[3].Value.ToString().Replace("'", "''")+"'" +
                   ",'"+dataGridView1.Rows[i].Cells[4].Value.ToString().Replace("'", "''")+"','" + amt1 + "','" + amt2 + "','" + amt3 + "')");
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }

            dal.close();
            if (PrintMode == "print")
            {
                app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");

                app.DoCmd.OpenReport(reportName,
                     Microsoft.Office.Interop.Access.AcView.acViewPreview,
                             Type.Missing, Type.Missing,
                             Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal,
                             Type.Missing);
                app.Visible = false;
                try
                {
                    // Prints the report once per copy in txtCopies; for example, "3" gives three
                    // PrintOut calls. Text that is not a number throws, the catch skips printing,
                    // and the database is still closed below.
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        app.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing,
                          Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
                catch { }
                app.CloseCurrentDatabase();
                app.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                app = null;
            }

            else
            {
                app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                app.Visible = true;
                app.DoCmd.OpenReport(reportName,
                     Microsoft.Office.Interop.Access.AcView.acViewPreview,
                             Type.Missing, Type.Missing,
                             Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal,
                             Type.Missing);
                app.DoCmd.Maximize();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = dataGridView1;
            // The export form receives this grid and uses the form caption as its title.
            frm.titl = this.Text;
            frm.ShowDialog();
        }

        
        /// <summary>
        /// Restores the saved checkbox options; udate_Current_opt in FormClosing is the matching
        /// save. If the row is missing or a value is not a boolean, checkboxes assigned before the
        /// failure keep their new values and the rest keep their defaults.
        /// </summary>
        void read_option()
        {
            DataTable dt=new DataTable();
            dt = acc.get_mizan_current_option();
            try
            {
                chkDaman.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                chkBalanced.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                chkonlyDebit.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
                chkonlyCredit.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());
                chkReject.Checked = Convert.ToBoolean(dt.Rows[0][10].ToString());
                chkReturn.Checked = Convert.ToBoolean(dt.Rows[0][11].ToString());
                chkShekaya.Checked = Convert.ToBoolean(dt.Rows[0][12].ToString());
            }
            catch { }
        }
        /// <summary>
        /// Runs from Shown. KeyPreview lets the form's KeyDown handle Escape before child controls
        /// do.
        /// </summary>
        void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            read_option();
            WindowState = FormWindowState.Maximized;
            // TopLevel must be false before a Form can be added as a child control. Docking it to
            // fill tabControl2 makes it follow the panel's size.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Gives the search form this form's reload button, so it can start a reload itself.
            search.btn = button4;
            search.Show();
            tabControl2.Controls.Add(search);
        }

        /// <summary>
        /// Opens an account statement for the current row when menu permission column 24 is true.
        /// Any existing statement child is closed and replaced; both branches copy account ID and
        /// name from grid columns 0 and 1 and every search filter into the new form's own search
        /// form.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][24].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // With an empty grid there is no current row to take the account from.
            if (dataGridView1.Rows.Count == 0)
                return;
            if (frmMain.get_main.Accstatment == null)
            {
                frmMain.get_main.Accstatment = new frmAccStatmentGen();
                frmSearchOption.frm = null;
                frmMain.get_main.Accstatment.stat = 0;
                frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;
                frmMain.get_main.Accstatment.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.Accstatment.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.Accstatment.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.Accstatment.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.Accstatment.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.Accstatment.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.Accstatment.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.Accstatment.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.Accstatment.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.Accstatment.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.Accstatment.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.Accstatment.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.Accstatment.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.Accstatment.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.Accstatment.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.Accstatment.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.Accstatment.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.Accstatment.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.Accstatment.search.txtPrdName.Text = search.txtPrdName.Text;
                frmMain.get_main.Accstatment.search.txtStor.Text = search.txtStor.Text;
                frmMain.get_main.Accstatment.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.Accstatment.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.Accstatment.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.Accstatment.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.Accstatment.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.Accstatment.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.Accstatment.search.txtDeteles1.Text = search.txtDeteles1.Text;
                frmMain.get_main.Accstatment.Show();
            }
            else
            {
                frmMain.get_main.Accstatment.Close();
                frmSearchOption.frm = null;
                frmMain.get_main.Accstatment = new frmAccStatmentGen();
                frmMain.get_main.Accstatment.stat = 0;
                frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(); ;
                frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;
                frmMain.get_main.Accstatment.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.Accstatment.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.Accstatment.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.Accstatment.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.Accstatment.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.Accstatment.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.Accstatment.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.Accstatment.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.Accstatment.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.Accstatment.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.Accstatment.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.Accstatment.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.Accstatment.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.Accstatment.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.Accstatment.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.Accstatment.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.Accstatment.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.Accstatment.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.Accstatment.search.txtPrdName.Text = search.txtPrdName.Text;
                frmMain.get_main.Accstatment.search.txtStor.Text = search.txtStor.Text;
                frmMain.get_main.Accstatment.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.Accstatment.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.Accstatment.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.Accstatment.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.Accstatment.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.Accstatment.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.Accstatment.search.txtDeteles1.Text = search.txtDeteles1.Text;
                frmMain.get_main.Accstatment.Show();
            }
        }

        /// <summary>
        /// Draws three kinds of cells itself and sets Handled so default painting is skipped:
        /// column headers with the background image and centered bold text, row headers with
        /// 1-based row numbers, and every cell of the last row with the totals. Text in header and
        /// totals cells is drawn 5 pixels below the cell's top.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null)
                return;
            StringFormat formatRight = new StringFormat();
            formatRight.Trimming = StringTrimming.Word;
            formatRight.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            formatRight.Alignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.Black);

            int y2;
            y2 = e.CellBounds.Y;
            int x2 = e.CellBounds.X;
            int w2 = e.CellBounds.Width;
            int h2 = e.CellBounds.Height;
            RectangleF rect2 = new RectangleF(x2, (float)y2 + 5, w2,
                h2);
            Pen lgpen = new Pen(dataGridView1.GridColor);
            lgpen.Width = 1;

            for (int Culomn = -1; Culomn < dataGridView1.ColumnCount; Culomn++)
            {
                // The loop starts at -1, so the top-left corner cell also gets the image and
                // border, but no text.
                if ((e.RowIndex < 0) & (e.ColumnIndex == Culomn))
                {
                    Font headerFount = new System.Drawing.Font("Times New Roman",
                    11,
                    FontStyle.Bold,
                    GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround,
                           new Rectangle(e.CellBounds.X, e.CellBounds.Y,
                           e.CellBounds.Width, e.CellBounds.Height));
                    if (Culomn != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[Culomn].HeaderText,
                    headerFount, brush, rect2, formatRight);
                    e.Graphics.DrawRectangle(lgpen, x2, y2, w2, h2);
                    e.Handled = true;
                    brush.Dispose();
                }
            }
            // The loop stops before the last row, so the totals row's header shows no number.
            // Example: row index 0 is numbered "1".
            for (int i = 0; i < dataGridView1.RowCount-1; i++)
            {
                if ((e.RowIndex == i) & (e.ColumnIndex == -1))
                {
                    Font headerFount = new System.Drawing.Font("Times New Roman",
                    11,
                    FontStyle.Bold,
                    GraphicsUnit.Point);

                    SolidBrush brush2 = new SolidBrush(Color.Black);

                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround,
                        new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height));

                    e.Graphics.DrawString((i + 1).ToString(), headerFount, brush2,
                      e.CellBounds, formatRight);
                    e.Handled = true;
                    brush2.Dispose();

                }
            }

            // This matches every cell of the appended blank row, including its row header. Only
            // columns 2, 3 and 4 receive amt1, amt2 and amt3; the other cells get just the
            // background and border.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font headerFount3 = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush brush3 = new SolidBrush(Color.Black);

                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height));
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt1, headerFount3, brush3, rect2, formatRight);
                if (e.ColumnIndex == 3)
                    e.Graphics.DrawString(amt2, headerFount3, brush3, rect2, formatRight);
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(amt3, headerFount3, brush3, rect2, formatRight);

                e.Graphics.DrawRectangle(lgpen, x2, y2, w2, h2);
                e.Handled = true;
                brush3.Dispose();

            }

        }

        /// <summary>
        /// Toggles the left search panel and tracks its state in IsShow. resize_dgv runs after each
        /// toggle so the columns refill the new grid width.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }
        /// <summary>
        /// Starts true because the search panel is shown when the form opens.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Row index saved by button4_Click and reselected by load_table after a reload.
        /// </summary>
        int selectedRow = 0;

        /// <summary>
        /// Sets each cell's tooltip to its value's text, so text cut off in narrow columns can
        /// still be read.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// After accounts are chosen in frmSelectedAcc, the checkbox is ticked and a yes/no dialog
        /// offers a reload. Answering yes clicks button4.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
           
            frmSelectedAcc frm = new frmSelectedAcc();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                chkSelectAcc.Checked = true;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة تحميل التقرير ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                    button4.PerformClick();
            }

        }
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

        private void frmCurrentBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // Reaches this handler from any child control because load() sets KeyPreview.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Preview skips the printer-selection dialog and goes straight to callPrint.
        /// </summary>
        private void  btnPrintPreviw_Click(object sender, EventArgs e)
        {
           PrintMode = "prevew";
           callPrint();
        }

        /// <summary>
        /// Saves the seven checkboxes so read_option can restore them the next time the form is
        /// shown.
        /// </summary>
        private void frmCurrentBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            acc.udate_Current_opt(chkDaman.Checked, chkBalanced.Checked, chkonlyDebit.Checked
                , chkonlyCredit.Checked, chkReject.Checked, chkReturn.Checked, chkShekaya.Checked);
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new BL.Gen();
            gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// A right-click shows the context menu with the column-sum item at the cursor. The check
        /// for zero rows passes even when only the blank row exists.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// txtRemarks filters acc_table and is appended to the report title in total(). It is
        /// filled only when a remark is picked.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            frmRemarks frm = new frmRemarks();
            frm.ShowDialog();
            if (frm.select == 1)
                txtRemarks.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// load() must run before the grid is used, since it embeds the search form whose fields
        /// load_table reads. Without cheque permission the cheque filter panel is hidden.
        /// </summary>
        private void frmCurrentBalance_Shown(object sender, EventArgs e)
        {
            load();
            if (!Spec.ChicPermission())
                ChicPnl.Visible = false;
         
        }

        private void btnSearch3_Click(object sender, EventArgs e)
        {
            frmRemarks2 frm = new frmRemarks2();
            frm.ShowDialog();
            if (frm.select == 1)
                txtRemarks2.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Opens the FastReport voucher form with the same keys, "AccountBalance" and "1", that
        /// PrintFastReport uses to find its report file.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "AccountBalance";
            frm.book = "1";
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "أرصدة الحسابات";
            frm.ShowDialog();
        }
         /// <summary>
         /// Builds a flat table in which each grid row, except the blank last one, also carries the
         /// owner details, logo path, amount in words, title and the three totals. It loads the
         /// report file named for "AccountBalance" and "1" from the FastReport folder, registers
         /// the table as "ALTENIX", then prints or previews.
         /// </summary>
         void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable own = new DataTable();
            own = gen.get_owner();
            Report report1 = new Report();
            DataTable Reportdb = new DataTable();
            DataTable logodt = new DataTable();
            logodt = gen.get_logo();

            // Any older logo file is removed first. A new one is written only when the logo column
            // is not DBNull, so a missing logo leaves no stale file behind.
            try
            {
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch { }
            try
            {

                if (!(logodt.Rows[0][0] == System.DBNull.Value))
                {
                    byte[] MyData = new byte[0];
                    MyData = (byte[])(logodt.Rows[0][0]);
                    MemoryStream stream = new MemoryStream(MyData);

                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream.WriteTo(fs);
                    fs.Close();
                    stream.Close();
                }
            }

            catch
            { }
            string logo = "";
            try
            {
                logo = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            // Spells out the balance total. A negative amount is negated first; for example,
            // "-1,250.00" becomes 1250.00, and the words are in Arabic or English by the language
            // setting. Any parse or conversion failure leaves the words empty.
            string amtWord = "";
            string NetToPayInSdg="";
            NetToPayInSdg = amt1;
            List<ALTENIX.BL.CurrencyInfo> currencies = new
            List<ALTENIX.BL.CurrencyInfo>();
            currencies.Add(new BL.CurrencyInfo(
            BL.CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                if (Convert.ToDecimal(NetToPayInSdg) < 0)
                    NetToPayInSdg =(Convert.ToDecimal(amt1) * -1).ToString();
                BL.ToWord toword1 = new BL.ToWord(Convert.ToDecimal(NetToPayInSdg), currencies[0]);
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    amtWord = toword1.ConvertToArabic();
                else
                    amtWord = toword1.ConvertToEnglish();


            }
            catch { }
            Reportdb.Rows.Clear();
            Reportdb.Columns.Clear();
            // Each row below fills these columns by their exact names, and the report receives
            // them as the columns of the "ALTENIX" data source.
            Reportdb.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            Reportdb.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            Reportdb.Columns.Add("التلفون Tel", typeof(string));
            Reportdb.Columns.Add("الفاكس Fax", typeof(string));
            Reportdb.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            Reportdb.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            Reportdb.Columns.Add("صندوق البريد PoBox", typeof(string));
            Reportdb.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            Reportdb.Columns.Add("شعار المنشأة Logo", typeof(string));
            Reportdb.Columns.Add("المستخدم الحالي Current user", typeof(string));
            Reportdb.Columns.Add("التفقيط Spotting", typeof(string));
            Reportdb.Columns.Add("عنوان التقرير ReportTitle", typeof(string));
            Reportdb.Columns.Add("رمز الحساب Acc ID", typeof(string));
            Reportdb.Columns.Add("اسم الحساب Acc Name", typeof(string));
            Reportdb.Columns.Add("الرصيد Balance", typeof(string));
            Reportdb.Columns.Add("رصيد الشيكات chic Balance", typeof(string));
            Reportdb.Columns.Add("رصيد بعد الشيكات After chic Balance", typeof(string));
            Reportdb.Columns.Add("نوع الحساب Acc Type", typeof(string));
            Reportdb.Columns.Add("مجموع الرصيد Balance Total", typeof(string));
            Reportdb.Columns.Add("مجموع رصيد الشيكات chik Total", typeof(string));
            
            Reportdb.Columns.Add("مجموع الرصيد بعد الشيكات After Chik Total", typeof(string));

            // One report row per grid row, except the blank totals row at the end.
            for (int i = 0; i < dataGridView1.Rows.Count-1; i++)
            {
               Reportdb.Rows.Add();
               Reportdb.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = own.Rows[0][0].ToString();
               Reportdb.Rows[i]["اسم المنشأة انجليزي Company Name English"] = own.Rows[0][1].ToString();
               Reportdb.Rows[i]["التلفون Tel"] = own.Rows[0][2].ToString();
               Reportdb.Rows[i]["الفاكس Fax"] = own.Rows[0][3].ToString();
               Reportdb.Rows[i]["العنوان عربي Adress Arabic"] = own.Rows[0][4].ToString();
               Reportdb.Rows[i]["العنوان انجليزي Adress Engilish"] = own.Rows[0][5].ToString();
               Reportdb.Rows[i]["صندوق البريد PoBox"] = own.Rows[0][6].ToString();
               Reportdb.Rows[i]["الرقم الضريبي Tax No"] = own.Rows[0][15].ToString();
               Reportdb.Rows[i]["شعار المنشأة Logo"] = logo;
               Reportdb.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
               Reportdb.Rows[i]["التفقيط Spotting"] = amtWord;
               Reportdb.Rows[i]["عنوان التقرير ReportTitle"] = lblData.Text;
               Reportdb.Rows[i]["رمز الحساب Acc ID"] = dataGridView1.Rows[i].Cells[0].FormattedValue.ToString();
               Reportdb.Rows[i]["اسم الحساب Acc Name"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
               Reportdb.Rows[i]["الرصيد Balance"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
               Reportdb.Rows[i]["رصيد الشيكات chic Balance"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
               Reportdb.Rows[i]["رصيد بعد الشيكات After chic Balance"] = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
               Reportdb.Rows[i]["نوع الحساب Acc Type"] = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
               Reportdb.Rows[i]["مجموع الرصيد Balance Total"] = amt1;
               Reportdb.Rows[i]["مجموع رصيد الشيكات chik Total"] = amt2;
               Reportdb.Rows[i]["مجموع الرصيد بعد الشيكات After Chik Total"] = amt3;
            }
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("AccountBalance", "1").Rows[0][0].ToString());

            report1.RegisterData(Reportdb, "ALTENIX");
            // Printing goes straight to the printer with no print dialog. A txtCopies value that
            // is not a number throws, and callPrint's catch shows the error message.
            report1.PrintSettings.ShowDialog = false;

            if (PrintMode == "print")
            {
                report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                report1.Print();
                
            }
            // Preview renders into the preview control of a new frmFastReportPrintPrevew and shows
            // that form without blocking.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                report1.PrintSettings.ShowDialog = true;
                report1.Preview = frm.preview1;
                report1.Prepare();
                report1.ShowPrepared();
                frm.Show();
            }
        }
      }
}
