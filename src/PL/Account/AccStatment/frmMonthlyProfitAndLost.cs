/*
 * Computes net profit or loss for each calendar month in a chosen date range and shows it as a
 * one-row grid with a total column. Load fills the date range from the earliest and latest
 * operation dates, and Shown sets the default currency and the saved pricing method. The reload
 * button runs a set of setting checks and warnings, then Call_filFinal starts a BackgroundWorker
 * running filFinal while the UI thread sits in a modal loading dialog. filFinal splits the range
 * into month slices; for each slice, final rebuilds the closing tables before MonthlyProfitAndLost
 * reads one value from them. Grid and label changes go back through Invoke, and the shared fields
 * dt, select, date1 and date2 carry state between these steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmMonthlyProfitAndLost : Form
    {

        /// <summary>
        /// Cost center lookups, used by ApplyCostSearch and by the Leave check on the cost center
        /// ID box.
        /// </summary>
        BL.Coast cst = new BL.Coast();
        /// <summary>
        /// True while the options pane is expanded; btnSwtch_Click flips it together with
        /// tabControl2.Visible, which btnReload_Click reads.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Start of the month slice filFinal is working on; the worker's Invoke delegates read this
        /// field while it is current.
        /// </summary>
        DateTime date1;
        /// <summary>
        /// End of that slice: the last day of date1's month, or DtpTo for the final partial month.
        /// </summary>
        DateTime date2;
        /// <summary>
        /// Result table: row 0 has one column per month that returned a value, plus a total column;
        /// row 1 is an empty row added for display. btnShowCurve_Click also reads it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Pricing method code "1" to "4", passed to every BL costing call; read_option loads the
        /// saved value and get_selected_rdb replaces it before each slice.
        /// </summary>
        string select = "0";

        /// <summary>
        /// Row 0 holds the earliest (column 0) and latest (column 1) operation dates.
        /// </summary>
        DataTable MinMaxDat = new DataTable();
        /// <summary>
        /// Columns 1 and 2 of row 0 are compared against MinMaxDat as the financial period bounds.
        /// </summary>
        DataTable CoName = new DataTable();
        BL.crnSetup crn = new BL.crnSetup();
        /// <summary>
        /// Owner settings; column 18 gives the decimal part of the total's number format.
        /// </summary>
        DataTable Point_DT = new DataTable();
        BL.AccStatment statment = new BL.AccStatment();
        BL.Gen gen = new BL.Gen();
        BL.Stor stor = new BL.Stor();
        BL.FinalAccCompare acc = new BL.FinalAccCompare();
        BL.records acc1 = new BL.records();
        BL.StockStatment str = new BL.StockStatment();


        public frmMonthlyProfitAndLost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first cell of the result setting checks the matching radio button. Any value outside
        /// "1".."4" leaves the current check as it is. An empty table throws inside the try and is
        /// ignored, so select keeps its earlier value.
        /// </summary>
        void read_option()
        {
            BL.AccFinal final = new BL.AccFinal();
            DataTable r = new DataTable();
            r = final.get_AccFinalResulSetting();
            try
            {
                select = r.Rows[0][0].ToString();
                if (select == "1")
                    rdbAvg.Checked = true;
                if (select == "2")
                    rdbLastPrice.Checked = true;
                if (select == "3")
                    rdbFIFO.Checked = true;
                if (select == "4")
                    rdbLIFO.Checked = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see Enter and Escape from any control.
        /// read_option runs last so the saved method replaces rdbAvg's designer default.
        /// </summary>
        private void frmMonthlyProfitAndLost_Shown(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            btnCrn.Text = crn.getDeffultCrn().Rows[0][0].ToString();
            dateTextValidate(DtpFrom);
            dateTextValidate(DtpTo);
            read_option();
        }
        /// <summary>
        /// Load has already set both pickers when operation dates exist. This only fills a picker
        /// still at its zero designer value, or with no text, with today's date.
        /// </summary>
        void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == String.Empty)
                dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// Locks each column at its current width, then shares the spare grid width evenly among
        /// the visible columns and makes the result each column's minimum. Example: grid width 800,
        /// visible column widths summing to 500, row headers 41 and a scrollbar width of 17 leave
        /// 242 spare. With 4 visible columns each gains 60; integer division drops the 2 leftover
        /// pixels.
        /// </summary>
        void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            // c only counts visible columns and is used only inside the Visible branch, so a grid
            // with no visible columns never divides by zero.
            int vsbarwidth = 0, gridWidth = 0, c = 0, sumWidth = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Lowering the minimum clears the floor an earlier call set at the end of this
                // method. Switching AutoSizeMode to None while writing back the measured width
                // stops the designer's ColumnHeader auto-size from undoing the widening below.
                dgv.Columns[i].MinimumWidth = 2;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    sumWidth = sumWidth + dgv.Columns[i].Width;
                    c++;
                }

            }
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vsbarwidth = 0;
            }
            else
            {
                vsbarwidth = SystemInformation.VerticalScrollBarWidth;
            }
            // Space left after visible columns, row headers and the scrollbar allowance.
            gridWidth = dgv.Width - sumWidth - dgv.RowHeadersWidth - vsbarwidth;
            // Columns already wider than the grid keep their widths.
            if (gridWidth < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + gridWidth / c;
                    // Raising the minimum keeps the stretched width until the next call lowers it
                    // again.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }

            }
        }
        /// <summary>
        /// Turns off header-click sorting, then sizes dataGridView1 whatever grid is passed in.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            auto_col(dataGridView1);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // Export works only when the grid has rows, meaning a run has produced results.
            if (dataGridView1.Rows.Count == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            var f = new frmExportToExel() { dgv = dataGridView1, titl = this.Text };
            f.ShowDialog();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;

            // The report heading printed is lblAcc's period text.
            BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
        }

        /// <summary>
        /// Shows a non-blocking warning when the earliest operation date falls before the period
        /// start, or the latest falls after the period end. CoName must already hold a first row.
        /// </summary>
        void ChkDateInPeriod()
        {
            if (MinMaxDat.Rows.Count > 0)
            {
                if (Convert.ToDateTime(MinMaxDat.Rows[0][0].ToString()) < Convert.ToDateTime(CoName.Rows[0][1].ToString())
                 || Convert.ToDateTime(MinMaxDat.Rows[0][1].ToString()) > Convert.ToDateTime(CoName.Rows[0][2].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "تنبيــــــــه توجد عمليات بتاريخ خارج الفترة المالية";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Reloads MinMaxDat, CoName and Point_DT on every run, so the period check and the total's
        /// format use the current settings. Blocking checks come first, then checks the user may
        /// choose to ignore, before the background run starts.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            BL.Gen gn = new BL.Gen();
            MinMaxDat = gn.get_min_max_op_date();
            CoName = gn.get_co_name();
            Point_DT = gn.get_owner();

            // Setting 10 must be filled; when it is empty, a message about the profit account is
            // shown and the run stops.
            if (acc1.get_acc_setting(10.ToString()).Rows[0][0].ToString() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب الأرباح غير محدد في اعدادات المحاسبة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Settings 11 and 12 are required only when that main-menu item is enabled and store
            // setting column 10 is false.
            if (frmMain.get_main.البطاقاتToolStripMenuItem1.Enabled)
            {
                if (!Convert.ToBoolean(stor.get_storSetting().Rows[0][10]))
                {
                    if (acc1.get_acc_setting(11.ToString()).Rows[0][0].ToString() == string.Empty)
                    {
                        frmOK.get_Ok.lblText.Text = "حساب مخزون أول المدة غير محدد في اعدادات المحاسبة";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    if ((acc1.get_acc_setting(12.ToString()).Rows[0][0].ToString() == string.Empty))
                    {
                        frmOK.get_Ok.lblText.Text = "حساب مخزون آخر المدة غير محدد في اعدادات المحاسبة";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                }
            }

            // Unmapped accounts and items without a type only warn. The run goes on only when the
            // two-button dialog returns select 1.
            if (acc.AccIDNoFinal().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "توجد حسابات غير موجهة الى الحساب الختامي";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmTowBtn.get_TowBtn.lblText.Text = "المتابعة على اي حال ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    return;
            }
            if (acc.PrdNoItemType().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "توجد مواد لم يتم تحديد نوعها";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmTowBtn.get_TowBtn.lblText.Text = "المتابعة على اي حال ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    return;
            }
            ChkDateInPeriod();
            // When owner column 11 is "True", the options pane collapses before the run. Clicking
            // btnSwtch keeps IsShow in step with the pane.
            if (gn.get_owner().Rows[0][11].ToString() == "True")
                if (tabControl2.Visible)
                    btnSwtch.PerformClick();
            Call_filFinal();

        }
        /// <summary>
        /// The worker starts before the dialog opens. Its Invoke calls can only run when the UI
        /// thread pumps messages, which first happens inside ShowDialog. So Maximum and the labels
        /// are set before the first progress update arrives. ShowDialog returns when filFinal
        /// closes the dialog.
        /// </summary>
        void Call_filFinal()
        {

            System.ComponentModel.BackgroundWorker backGround = null;
            backGround = new System.ComponentModel.BackgroundWorker();
            backGround.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork1);
            backGround.RunWorkerAsync();
            frmLoading1.get_loading.progressBar1.Maximum = CallProgressBar();
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تحميل الارباح الشهرية";
            // CallProgressBar has no side effects, so this second call returns the same count as
            // the first.
            frmLoading1.get_loading.lblMax.Text = CallProgressBar().ToString();
            frmLoading1.get_loading.Update();
            // ShowDialog throws on a form that is already visible, so the shared dialog is hidden
            // first.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }


        /// <summary>
        /// filFinal catches its own exceptions, so errors are shown there rather than through the
        /// worker.
        /// </summary>
        public void worker_DoWork1(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            filFinal();
        }

        /// <summary>
        /// With none of the four checked, select keeps its previous value.
        /// </summary>
        void get_selected_rdb()
        {
            if (rdbAvg.Checked)
                select = "1";
            if (rdbLastPrice.Checked)
                select = "2";
            if (rdbFIFO.Checked)
                select = "3";
            if (rdbLIFO.Checked)
                select = "4";

        }

        /// <summary>
        /// Runs on the worker thread. Example with From 15 Jan 2023 and To 10 Mar 2023: the loop
        /// handles the slices (14 Jan, 31 Jan) and (31 Jan, 28 Feb). It then stops because 31 Mar
        /// is after 10 Mar, and the tail handles (28 Feb, 10 Mar) as column "2023/03". Each start
        /// date passed is one day before the slice's first day.
        /// </summary>
        void filFinal()
        {
            try
            {
                int progCount = 0;
                this.Invoke((MethodInvoker)delegate
                {
                    // Detaches the grid before dt is cleared and refilled in place, so the grid
                    // does not follow the table while it changes.
                    dataGridView1.DataSource = null;
                    dataGridView1.Visible = true;
                });
                DataTable tb_temp = new DataTable();
                int coulmcount = 0;
                DateTime EndDate = DtpTo.Value;
                dt.Rows.Clear();
                dt.Columns.Clear();
                date1 = DtpFrom.Value;
                date2 = new DateTime(DtpFrom.Value.Year, DtpFrom.Value.Month, DateTime.DaysInMonth(DtpFrom.Value.Year, DtpFrom.Value.Month));
                while (DtpTo.Value >= date2)
                {
                    progCount = progCount + 1;
                    this.Invoke((MethodInvoker)delegate
                     {
                         frmLoading1.get_loading.lblProcess.Text = "تحميل " + date2.Year.ToString() + "/" + date2.Month.ToString("00");
                         frmLoading1.get_loading.progressBar1.Value = progCount;
                         frmLoading1.get_loading.lblCounter.Text = progCount.ToString();
                         frmLoading1.get_loading.Update();
                     });

                    // final must rebuild the working closing tables for this slice before
                    // MonthlyProfitAndLost reads them.
                    final(date1.AddDays(-1), date2);
                    tb_temp = acc.MonthlyProfitAndLost((1.ToString()), date1.AddDays(-1), date2, select, chkManualPrice.Checked, false, btnCrn.Text, txtCostCenterID.Text);

                    // A month becomes a column only when the result has a row and column 4 is not
                    // empty. Skipped months leave no gap, and coulmcount is the index of the
                    // column just added. Row 0 is created when the first column arrives.
                    if (tb_temp.Rows.Count > 0)
                        if (tb_temp.Rows[0][4].ToString() != string.Empty)
                        {
                            coulmcount = coulmcount + 1;
                            dt.Columns.Add(date2.Year.ToString() + "/" + date2.Month.ToString("00"));
                            if (dt.Rows.Count == 0)
                                dt.Rows.Add(new object[] { });
                            dt.Rows[0][coulmcount - 1] = tb_temp.Rows[0][4];
                        }
                    // Moves to the first day of the next month; EndDate remembers the last full
                    // month end that was processed.
                    date1 = date2.AddDays(1);
                    EndDate = date2;
                    date2 = new DateTime(date1.Year, date1.Month, DateTime.DaysInMonth(date1.Year, date1.Month));
                }
                // Handles the partial month ending at DtpTo. When DtpTo is itself a month end,
                // date1 has moved past it, so nothing extra runs. When From is after To, the loop
                // and the tail are both skipped and dt stays empty.
                if (EndDate <= DtpTo.Value & date1 <= DtpTo.Value)
                {
                    progCount = progCount + 1;
                    this.Invoke((MethodInvoker)delegate
                     {
                         frmLoading1.get_loading.lblProcess.Text = "تحميل " + DtpTo.Value.Year.ToString() + "/" + DtpTo.Value.Month.ToString("00");
                         frmLoading1.get_loading.progressBar1.Value = progCount;
                         frmLoading1.get_loading.lblCounter.Text = progCount.ToString();
                         frmLoading1.get_loading.Update();
                     });

                    final(date1.AddDays(-1), DtpTo.Value);
                    tb_temp = acc.MonthlyProfitAndLost(1.ToString(), date1.AddDays(-1), DtpTo.Value, select, chkManualPrice.Checked, false, btnCrn.Text, txtCostCenterID.Text);
                    if (tb_temp.Rows.Count > 0)
                        if (tb_temp.Rows[0][4].ToString() != string.Empty)
                        {
                            coulmcount = coulmcount + 1;
                            dt.Columns.Add(DtpTo.Value.Year.ToString() + "/" + DtpTo.Value.Month.ToString("00"));
                            if (dt.Rows.Count == 0)
                                dt.Rows.Add(new object[] { });
                            dt.Rows[0][coulmcount - 1] = tb_temp.Rows[0][4];
                        }
                }
                this.Invoke((MethodInvoker)delegate
                {
                    if (dt.Rows.Count > 0)
                    {
                        double balance = 0;
                        // This empty second row is the one CellPainting draws over as the last
                        // row.
                        dt.Rows.Add(new object[] { });
                        dt.Columns.Add("الاجمالي");
                        // Adds up every non-empty month cell; the upper bound leaves out the new
                        // total column.
                        for (int i = 0; i < dt.Columns.Count - 1; i++)
                        {
                            if (dt.Rows[0][i].ToString() != string.Empty)
                                balance = balance + Convert.ToDouble(dt.Rows[0][i].ToString());
                        }
                        // Column 18 becomes the decimal part of the pattern. For a setting of
                        // "00", the pattern is "#,0.00" and 1234.5 is shown as "1,234.50".
                        dt.Rows[0][dt.Columns.Count - 1] = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(balance)));
                        dataGridView1.DataSource = dt;
                        resize_dgv(dataGridView1);
                        lblAcc.Visible = true;
                        lblAcc.ForeColor = Color.Black;
                        lblAcc.Text = " صافي الأرباح عن الفترة  من " + DtpFrom.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + " لغاية " + DtpTo.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    }
                    if (dataGridView1.Rows.Count == 0)
                    {
                        lblAcc.Visible = true;
                        lblAcc.ForeColor = Color.Red;
                        lblAcc.Text = " لا يوجد سجلات للبحث المحدد ";
                    }
                    // Closing the dialog ends the ShowDialog call in Call_filFinal.
                    frmLoading1.get_loading.Close();

                });
            }
            catch
            {
                // Any failure during the run hides the results, shows the final-account mapping
                // message and closes the loading dialog.
                this.Invoke((MethodInvoker)delegate
                {
                    lblAcc.Visible = false;
                    dataGridView1.Visible = false;
                    frmOK.get_Ok.lblText.Text = "يوجد خطأ ما في توجيه الحسابات الختامية يرجى التأكد من التوجيه الصحيح للحسابات الختامية";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmLoading1.get_loading.Close();
                });

            }
        }

        /// <summary>
        /// Repeats filFinal's month slicing without loading data, so the count equals filFinal's
        /// final progCount. That includes slices filFinal later skips because they return no value.
        /// </summary>
        int CallProgressBar()
        {
            int c = 0;
            DateTime EndDate = DtpTo.Value;
            DateTime StartDate = DtpFrom.Value;
            DateTime d2;
            d2 = new DateTime(DtpFrom.Value.Year, DtpFrom.Value.Month, DateTime.DaysInMonth(DtpFrom.Value.Year, DtpFrom.Value.Month));
            while (DtpTo.Value >= d2)
            {
                c = c + 1;
                StartDate = d2.AddDays(1);
                EndDate = d2;
                d2 = new DateTime(StartDate.Year, StartDate.Month, DateTime.DaysInMonth(StartDate.Year, StartDate.Month));
            }
            if (EndDate <= DtpTo.Value & StartDate <= DtpTo.Value)
            {
                c = c + 1;
            }
            return c;
        }

        /// <summary>
        /// Order matters: refresh the pricing code, clear the working table, load balances for the
        /// range and cost center, update costing only when store flag 10 is false, then cost the
        /// inventory and close the balances.
        /// </summary>
        void final(DateTime StartDate, DateTime EndDate)
        {
            get_selected_rdb();
            acc.delete_acc_final_tb();
            acc.get_balance_to_closeCompare(StartDate, EndDate, txtCostCenterID.Text);

            if (!Convert.ToBoolean(stor.get_storSetting().Rows[0][10]))
                acc.update_costingFinalCompare(select, StartDate, EndDate, txtCostCenterID.Text);

            acc.close_inentory_costCompare(select, StartDate, EndDate, chkManualPrice.Checked, txtCostCenterID.Text);
            acc.CloseBalanceFinalCompare();
        }

        /// <summary>
        /// Only a confirmed pick (select 1) changes btnCrn.Text, which filFinal passes as the
        /// currency.
        /// </summary>
        private void btnCrn_Click(object sender, EventArgs e)
        {
            frmCurrencyList frm = new frmCurrencyList();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                btnCrn.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }

        }

        /// <summary>
        /// Runs before Shown. When no operation dates exist, the pickers keep their zero value
        /// until dateTextValidate replaces it.
        /// </summary>
        private void frmMonthlyProfitAndLost_Load(object sender, EventArgs e)
        {
            MinMaxDat = gen.get_min_max_op_date();
            if (MinMaxDat.Rows.Count > 0)
            {

                this.DtpFrom.Value = Convert.ToDateTime(MinMaxDat.Rows[0][0].ToString());
                this.DtpTo.Value = Convert.ToDateTime(MinMaxDat.Rows[0][1].ToString());
            }

            DataTable stor_dt = new DataTable();
            BL.Stor stor = new BL.Stor();
            stor_dt = stor.get_storSetting();
            // Store flags 10 and 11 choose between the two rdbAvg captions; exactly one of the two
            // tests is true.
            if (Convert.ToBoolean(stor_dt.Rows[0][11]) || Convert.ToBoolean(stor_dt.Rows[0][10]))
                rdbAvg.Text = "المتوسط المرجًح المتحرك";
            if (!Convert.ToBoolean(stor_dt.Rows[0][11]) && !Convert.ToBoolean(stor_dt.Rows[0][10]))
                rdbAvg.Text = "متوسط سعــر الشــراء";

            // Store flag 26 locks all four method radios, so select stays as read_option set it.
            if (Convert.ToBoolean(stor_dt.Rows[0][26]))
            {
                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
                rdbLIFO.Enabled = false;
                rdbFIFO.Enabled = false;
            }

        }

        /// <summary>
        /// Acts only while the ID box has focus. A non-empty ID with exactly one match fills both
        /// boxes from that match. Any other result opens the search dialog in mode 1, seeded with
        /// the typed text, and copies the row the user selects. The name lookup runs on the ID text
        /// just written back.
        /// </summary>
        void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused)
            {
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && CostID.Text != string.Empty)
                {
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {
                    frmSearchCoast.get_Coast.mode = 1;
                    frmSearchCoast.get_Coast.txtSearch.Text = CostID.Text;
                    frmSearchCoast.get_Coast.ShowDialog();

                    if (frmSearchCoast.get_Coast.select == 1)
                    {
                        CostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Enter looks up the cost center and reloads only when an ID is present; Escape closes the
        /// form.
        /// </summary>
        private void frmMonthlyProfitAndLost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);
                if (txtCostCenterID.Text != string.Empty)
                    btnReload.PerformClick();
            }

            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// The grid is resized after each collapse or expand, so its columns fill the width that
        /// changed.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Show;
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
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }



        /// <summary>
        /// Draws header cells, row-header numbers and the last row by hand. Header text is drawn 5
        /// pixels below the cell top over a background image, inside a grid-line border. Row
        /// headers are numbered from 1 for every row but the last. The last row, the blank row
        /// added with the total, gets only the background and border. When the grid has no rows,
        /// the header row also matches the last-row test.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null)
                return;
            StringFormat DataGridViewContentAlignment = new StringFormat();
            DataGridViewContentAlignment.Trimming = StringTrimming.Word;
            DataGridViewContentAlignment.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            DataGridViewContentAlignment.Alignment = StringAlignment.Center;
            SolidBrush verticalColor = new SolidBrush(Color.Black);
            int CellX, CellY;
            int X = e.CellBounds.Y;
            CellX = e.CellBounds.X;
            int Width = e.CellBounds.Width;
            int Height = e.CellBounds.Height;
            RectangleF f = new RectangleF(CellX, X + 5, Width, Height);
            Pen gridLinePen = new Pen(dataGridView1.GridColor, 1);
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                // At most one i matches a given cell, so the brush is disposed only once per
                // event.
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font fontTest = new Font("Times New Roman", (float)11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, fontTest, verticalColor, f, DataGridViewContentAlignment);
                    e.Graphics.DrawRectangle(gridLinePen, CellX, X, Width, Height);
                    e.Handled = true;
                    verticalColor.Dispose();
                }
            }
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font fontTest = new Font("Times New Roman", (float)11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush horizontalColor = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), fontTest, horizontalColor, e.CellBounds, DataGridViewContentAlignment);
                    e.Handled = true;
                    horizontalColor.Dispose();
                }
            }
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font fontTest = new Font("Times New Roman", (float)11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush horizontal = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                e.Graphics.DrawRectangle(gridLinePen, CellX, X, Width, Height);
                e.Handled = true;
                horizontal.Dispose();
            }
        }

        /// <summary>
        /// Charts row 0's month cells, leaving out the last column (the total), and skips empty
        /// cells. Labels come from the grid headers, which match dt's columns because dt is the
        /// grid's DataSource.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            frmCurve curve = new frmCurve();
            int rCount = dt.Rows.Count;
            int cCount = dt.Columns.Count;
            curve.TitleText = lblAcc.Text;
            curve.XAxisTitleText = "ربح/خسارة";
            curve.YAxisTitleText = "الأشهر";
            curve.isPie = false;
            curve.isPercent = false;
            curve.ArraySize = 0;
            for (int i = 0; i < cCount - 1; i++)
            {
                if (dt.Rows[0][i].ToString() != string.Empty)
                {
                    curve.Value.Add(Convert.ToDouble(dt.Rows[0][i].ToString()));
                    curve.names.Add(dataGridView1.Columns[i].HeaderText.ToString());
                    curve.ArraySize = curve.ArraySize + 1;
                }
            }
            curve.Show();
        }
        /// <summary>
        /// A confirmed cost center starts a reload at once; any exception from the dialog or its
        /// cells is ignored.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            try
            {
                frmSearchCoast.get_Coast.ShowDialog();
                if (frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostCenterID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterName.Focus();
                    btnReload.PerformClick();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the search returns no rows, both boxes are cleared, so an unknown ID is not passed
        /// on to the profit calculations.
        /// </summary>
        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostCenterID.Text).Rows.Count == 0)
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }
        }
    }
}
