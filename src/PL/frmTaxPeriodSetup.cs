/*
 * Edits the twenty tax periods in a grid and the reminder settings in a header panel. Fill builds
 * the rows in a fixed order (months, quarters, four-month periods, year), using stored dates where
 * they exist and calendar dates otherwise, and loads the filing kind and the reminder. Save reads
 * the grid back in that same row order into one long call, then saves the reminder in another, and
 * every save is followed by a fresh Fill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// The tax periods and the VAT return's reminder (menu اعدادالفتراتالضريبية): the year's twelve
    /// months, four quarters, three four-month periods and the year, each from / to a date typed in
    /// the grid (get_tax_period; the calendar ones of the fiscal year where none is set), the kind of
    /// period the company files by, and the reminder's days before / after a period's end and its
    /// switch (get_tax_alarm_setting). Save writes them all (update_tax_period, set_tax_alarm_setting).
    /// </summary>
    public class frmTaxPeriodSetup : Form
    {
        BL.Tax tax = new BL.Tax();
        public DataGridView dataGridView1 = new DataGridView();
        /// <summary>
        /// Index i stands for kind i + 1 in the stored kind value that Fill reads.
        /// </summary>
        public RadioButton[] rdbKind = { new RadioButton { Text = "شهرية" }, new RadioButton { Text = "ربع سنوية" },
            new RadioButton { Text = "ثلث سنوية" }, new RadioButton { Text = "سنوية" } };
        public TextBox txtDayBefor = new TextBox { Width = 60 }, txtDayAfter = new TextBox { Width = 60 };
        public CheckBox chkAlarmActive = new CheckBox { Text = "تفعيل التنبيه", AutoSize = true };
        public Button btnSave = new Button { Text = "حفظ", Size = new Size(100, 30) };
        DataTable dt = new DataTable();
        // Kind and number of each grid row: 12 months, 4 quarters, 3 four-month periods, the year.
        static readonly int[] months = { 1, 3, 4, 12 }, counts = { 12, 4, 3, 1 };

        public frmTaxPeriodSetup()
        {
            Text = "اعداد الفترات الضريبية";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            ClientSize = new Size(760, 600);
            dt.Columns.Add("الفترة");
            dt.Columns.Add("من", typeof(DateTime));
            dt.Columns.Add("إلى", typeof(DateTime));
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // A cell value the grid cannot convert raises no exception dialog.
            dataGridView1.DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            dataGridView1.DataSource = dt;

            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 76 };
            top.Controls.Add(new Label { Text = "الفترة المعتمدة", AutoSize = true, Margin = new Padding(6, 8, 6, 0) });
            foreach (RadioButton r in rdbKind) { r.AutoSize = true; top.Controls.Add(r); }
            top.SetFlowBreak(rdbKind[3], true);
            top.Controls.Add(new Label { Text = "التنبيه قبل نهاية الفترة بـ (يوم)", AutoSize = true, Margin = new Padding(6, 8, 6, 0) });
            top.Controls.Add(txtDayBefor);
            top.Controls.Add(new Label { Text = "وبعدها بـ (يوم)", AutoSize = true, Margin = new Padding(6, 8, 6, 0) });
            top.Controls.Add(txtDayAfter);
            top.Controls.Add(chkAlarmActive);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnExit = new Button { Text = "خروج", Size = new Size(100, 30) };
            buttons.Controls.Add(btnSave);
            buttons.Controls.Add(btnExit);
            Controls.Add(dataGridView1);
            Controls.Add(top);
            Controls.Add(buttons);
            btnSave.Click += delegate { Save(); Fill(); };
            btnExit.Click += delegate { Close(); };
            Load += delegate
            {
                Fill();
                // The period names cannot be edited; dates are shown as year-month-day.
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].DefaultCellStyle.Format = dataGridView1.Columns[2].DefaultCellStyle.Format = "yyyy-MM-dd";
            };
        }

        void Fill()
        {
            DataTable set = tax.get_tax_period();
            // Only the year from the second column of get_co_name's first row is used; the periods
            // start on 1 January of that year.
            DateTime year = new DateTime(DateTime.Parse(new BL.Gen().get_co_name().Rows[0][1].ToString()).Year, 1, 1);
            string[] names = { "الشهر", "الربع", "الثلث", "السنة" };
            dt.Rows.Clear();
            for (int k = 0; k < 4; k++)
                for (int n = 0; n < counts[k]; n++)
                {
                    // Calendar default, for example quarter 3 (k = 1, n = 2): from is 1 January
                    // plus 6 months, which is 1 July, and to is 1 October minus one day, which is
                    // 30 September.
                    DateTime from = year.AddMonths(months[k] * n), to = from.AddMonths(months[k]).AddDays(-1);
                    foreach (DataRow r in set.Rows)
                        if (r[0].ToString() == (k + 1).ToString() && r[1].ToString() == (n + 1).ToString())
                        {
                            from = Convert.ToDateTime(r[2]);
                            to = Convert.ToDateTime(r[3]);
                        }
                    dt.Rows.Add(names[k] + " " + (n + 1), from, to);
                }
            // The kind comes from column 4 of the first stored row, or 1 when nothing is stored,
            // and is clamped to 1..4, so 0 selects monthly and 7 selects yearly.
            int kind = set.Rows.Count > 0 ? Convert.ToInt32(set.Rows[0][4]) : 1;
            rdbKind[Math.Min(Math.Max(kind, 1), 4) - 1].Checked = true;
            DataTable alarm = tax.get_tax_alarm_setting();
            // The reminder table must have at least one row; its first row gives the days before,
            // the days after and the on/off flag.
            txtDayBefor.Text = alarm.Rows[0][0].ToString();
            txtDayAfter.Text = alarm.Rows[0][1].ToString();
            chkAlarmActive.Checked = Convert.ToBoolean(alarm.Rows[0][2]);
        }

        void Save()
        {
            // Commits the cell being edited, so its value reaches dt before it is read.
            dataGridView1.EndEdit();
            // The procedure takes the months' dates first, then the quarters', the four kind flags, and
            // the four-month periods' and the year's.
            DateTime[] d = new DateTime[40];
            // Row i fills d[2i] and d[2i+1]. Month rows 0 to 11 give d[0..23], quarter rows 12 to
            // 15 give d[24..31], four-month rows 16 to 18 give d[32..37], and the year row 19
            // gives d[38..39]. For example, quarter 2 (row 13) gives d[26] and d[27].
            for (int i = 0; i < 20; i++)
            {
                d[2 * i] = Convert.ToDateTime(dt.Rows[i][1]);
                d[2 * i + 1] = Convert.ToDateTime(dt.Rows[i][2]);
            }
            tax.update_tax_period(d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12], d[13], d[14], d[15],
                d[16], d[17], d[18], d[19], d[20], d[21], d[22], d[23], d[24], d[25], d[26], d[27], d[28], d[29], d[30], d[31],
                rdbKind[0].Checked, rdbKind[1].Checked, rdbKind[2].Checked, rdbKind[3].Checked,
                d[32], d[33], d[34], d[35], d[36], d[37], d[38], d[39]);
            // The day counts are passed on as typed text, with no number check here.
            tax.set_tax_alarm_setting(txtDayBefor.Text, txtDayAfter.Text, chkAlarmActive.Checked);
        }
    }
}
