// The tax menu: a document book's tax setup (frmTaxSetUP), the VAT return and the input / output / paid
// tax reports on the documents entered, the tax-number table, the tax periods (frmTaxPeriodSetup),
// and filing the due return from the reminder (frmTaxAlarm). Needs scripts/db-up.sh first and an X
// display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Account.AccStatment;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Each test drives real forms against the database. The constructor's timer answers the modal
    /// dialogs those forms open, and Dispose stops it so it does not keep ticking after the test.
    /// </summary>
    public class TaxTests : IDisposable
    {
        // Confirmations are answered yes, a date asked is taken as shown, messages are kept and closed.
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Text of the last message box the timer closed; tests check it after a click.
        /// </summary>
        string message = "";
        public TaxTests()
        {
            // Every 100 ms the open forms are scanned. A two-button confirmation gets OK, a date
            // picker gets select = 1 and is closed, and a message box has its text stored before
            // it is closed. Closing through BeginInvoke ends the modal loop from the message queue
            // rather than from inside the tick.
            timer.Tick += delegate
            {
                // ToList copies the open forms, so a form closing during the loop does not change
                // the collection being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmSelectDate d) { d.select = 1; d.BeginInvoke((MethodInvoker)d.Close); }
                    else if (f.Modal && f is frmOK o) { message = o.lblText.Text; f.BeginInvoke((MethodInvoker)f.Close); }
            };
            timer.Start();
            // ON CONFLICT DO NOTHING lets the accounts be added on every run without failing. The
            // tax options are then stored with account tx1 and rate 15, which the VAT return
            // window reads back below.
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('tx1', 'ضريبة القيمة المضافة', 'حساب تفصيلي'), " +
                "('tx2', 'زبون', 'حساب تفصيلي'), ('tx3', 'مورد', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new Tax().Update_tax_option_in_tax_list("tx1", "15", false, true, false, false, false, "", false);
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// The field is looked up on the form's own type first. GetType().GetField does not return
        /// private fields declared on a base type, so the lookup falls back to frmSearchReport's
        /// private fields for report windows derived from it.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)(f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            ?? typeof(frmSearchReport).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)).GetValue(f);

        static object Sql(string text)
        {
            // Each call opens its own connection and closes it in finally, so a failing statement
            // still releases it. ExecuteScalar gives the first column of the first row, or null
            // when there are no rows.
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        // Runs the report window from the period from..to (the search options' dates) through its show
        // button's handler (the main window is not shown in the tests) and returns its rows.
        static DataTable Run(frmSearchReport f, DateTime from, DateTime to)
        {
            // DoEvents runs pending messages before the search options are set.
            Application.DoEvents();
            f.search.chkSp.Checked = true;
            f.search.DtpSpFrom.Value = from;
            f.search.DtpSpTo.Value = to;
            // The private handler is invoked through reflection with the form as sender, and the
            // grid's DataSource is then the DataTable it bound.
            typeof(frmSearchReport).GetMethod("btnReload_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
            return (DataTable)f.dataGridView1.DataSource;
        }

        // The window's Load, as showing it runs it once the main window is shown (not in the tests).
        static void Loaded(Form f) => typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });

        // The line of totals above a report's grid.
        static string Totals(frmSearchReport f) => Get<Label>(f, "lblAcc").Text;

        // A sale of 100 + 15 tax to tx2 and a purchase of 200 + 30 tax from tx3 on day d, as their
        // journal lines post them (the tax on account tx1).
        static void Documents(string d, string tag)
        {
            // The tag's two documents are deleted first, so a rerun still holds one sale and one
            // purchase. The sale credits tx1 with 15 and the purchase debits it with 30, so the
            // net tax is 15 − 30 = −15, the value the return tests expect.
            Sql($"DELETE FROM AccEntrace WHERE Doc IN ('S{tag}', 'P{tag}')");
            Sql($"INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate, SalesNo, AccBook) VALUES " +
                $"('tx2', 115, 0, 'S{tag}', '{d}', 1, '1'), ('tx1', 0, 15, 'S{tag}', '{d}', 1, '1'), " +
                $"('tx3', 0, 230, 'P{tag}', '{d}', NULL, '1'), ('tx1', 30, 0, 'P{tag}', '{d}', NULL, '1')");
        }

        [Fact]
        public void ABooksTaxesAreSavedAndReadBackAndAnActiveTaxNeedsAnAccount()
        {
            // Book 77 of the Sales vouchers. Columns 0, 1, 4 and 7 are the tax name, account, rate
            // and active flag, as the read-back below pairs them.
            var f = new ALTENIX.PL.Stock.frmTaxSetUP { Voucher = "Sales", Book = "77" };
            f.Show();
            Application.DoEvents();
            var grid = f.dataGridView1;
            Assert.Equal(6, grid.Rows.Count);   // five taxes and the closing row

            // When an active tax has an empty account cell, OK is refused with a message that the
            // timer keeps, and select stays 0.
            grid.Rows[0].Cells[0].Value = "القيمة المضافة";
            grid.Rows[0].Cells[1].Value = "";
            grid.Rows[0].Cells[4].Value = "15";
            grid.Rows[0].Cells[7].Value = "True";
            Get<Button>(f, "btnOk").PerformClick();
            Application.DoEvents();
            Assert.Contains("لم يتم تحديد حساب الضريبة", message);
            Assert.Equal(0, f.select);

            // With the account filled in, the same click succeeds and select becomes 1.
            grid.Rows[0].Cells[1].Value = "tx1";
            Get<Button>(f, "btnOk").PerformClick();
            Application.DoEvents();
            Assert.Equal(1, f.select);

            // All five rows are stored. Column 2 comes back as the account's name from the account
            // tree, although the grid never set it.
            DataTable t = new Tax().get_tax_setting("Sales", "77");
            Assert.Equal(5, t.Rows.Count);
            Assert.Equal("القيمة المضافة|tx1|ضريبة القيمة المضافة|15|True",
                string.Join("|", t.Rows[0][0], t.Rows[0][1], t.Rows[0][2], t.Rows[0][4], t.Rows[0][7]));
        }

        [Fact]
        public void TheVatReturnKeepsItsOptionsAndNetsTheTaxOfThePeriodHoldingTheDay()
        {
            // Both dates are posted so that the return is shown to stop at the end of the quarter.
            Documents("2025-03-05", "m3");
            Documents("2025-04-02", "m4");   // the next quarter: outside the return
            var main = frmMain.get_main;
            // The menu creates the return window and keeps it on main.tax. Loaded runs its Load so
            // that the stored options fill the fields.
            main.الاقرارالضريبيToolStripMenuItem.PerformClick();
            var list = main.tax;
            Loaded(list);
            Assert.Equal("tx1|15|True", list.txtTaxID.Text + "|" + list.txtPersent.Text + "|" + list.rdb1.Checked);
            list.rdb2.Checked = true;        // quarterly, kept with the options
            // Calling the protected OnClick raises Click without the visibility PerformClick
            // requires, and the save stores column 5 as the quarterly flag read back below.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list.btnSaveOption, new object[] { EventArgs.Empty });
            Assert.True(Convert.ToBoolean(new Tax().get_Tax_option_in_tax_list().Rows[0][5]));

            // With chkDate, the day picks the period that holds it. 20 February 2025 lies in
            // January to March, so the 5 March documents count and the 2 April ones do not.
            list.search.chkSp.Checked = false;
            list.search.chkDate.Checked = true;   // the quarter holding the day
            list.search.dtpDate.Value = new DateTime(2025, 2, 20);
            typeof(frmSearchReport).GetMethod("btnReload_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { list, EventArgs.Empty });
            DataTable r = (DataTable)list.dataGridView1.DataSource;
            // Columns 2 and 3 give sales of 100.00 with tax 15, purchases of 200.00 with tax 30,
            // and a net of 15 − 30 = −15.
            Assert.Equal("100.00 15,200.00 30,-15", string.Join(",", r.Rows.Cast<DataRow>().Select(x => (x[2] + " " + x[3]).Trim())));
            list.Close();
        }

        [Fact]
        public void TheInputAndOutputTaxWindowsListTheTaxLinesWithTheirTotals()
        {
            Documents("2025-03-05", "m3");
            var main = frmMain.get_main;
            main.الضريبةعلىالمدخلاتToolStripMenuItem.PerformClick();
            // The menu makes the window an MDI child of the main window, and the getter returns
            // that same instance.
            var taxIn = frmTaxIn.get_Tax;
            Assert.Contains(taxIn, main.MdiChildren);
            DataTable i = Run(taxIn, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            // Only the purchase is listed: its tax is the debit of 30 on tx1, on a taxable amount
            // of 230 − 30 = 200. Columns 1, 2, 5 and 6 are the document, the other account, the
            // tax and the taxable amount.
            Assert.Equal("Pm3 tx3 30 200.00", string.Join(",", i.Rows.Cast<DataRow>().Select(x => $"{x[1]} {x[2]} {x[5]} {x[6]}")));
            // The totals line sums the listed rows: 200 + 30 = 230.
            Assert.Contains("مجموع المبلغ الخاضع 200.00    مجموع الضريبة 30.00    المجموع مع الضريبة 230.00", Totals(taxIn));

            main.الضريبةعلىالمخرجاتToolStripMenuItem.PerformClick();
            var taxOut = frmTaxOutReport.get_Tax;
            DataTable o = Run(taxOut, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            // The sale gives output tax 15 on 115 − 15 = 100, with tx2 as the other account.
            Assert.Equal("Sm3 tx2 15 100.00", string.Join(",", o.Rows.Cast<DataRow>().Select(x => $"{x[1]} {x[2]} {x[5]} {x[6]}")));
            taxIn.Close();
            taxOut.Close();
        }

        [Fact]
        public void TheDueReturnIsFiledFromTheReminderWithItsNetTax()
        {
            var tax = new Tax();
            // With no returns filed, the reminder counts every period in its window as due.
            Sql("DELETE FROM TaxReturnPresent_tb");
            frmTaxIn.get_Tax.chkSp.Checked = frmTaxIn.get_Tax.chkDate.Checked = false;
            // Under these settings exactly one period is due. Column 0 of its row is a date inside
            // that period, and the documents are posted on that date.
            tax.set_tax_alarm_setting("0", "40", true);   // the month that ended in the last 40 days
            DataTable due = tax.Tax_alarm();
            Assert.Equal(1, due.Rows.Count);
            Documents(due.Rows[0][0].ToString(), "due");

            // Viewing the return from the reminder shows the due period's return at once.
            var view = new frmTaxAlarm();
            view.Show();
            Application.DoEvents();
            view.btn1.PerformClick();
            Application.DoEvents();
            var list = frmMain.get_main.tax;
            Assert.True(list.fromTaxAlarm);
            Loaded(list);
            DataTable r = (DataTable)list.dataGridView1.DataSource;
            // The last row is the net, 15 − 30 = −15.
            Assert.Equal(-15m, Convert.ToDecimal(r.Rows[r.Rows.Count - 1][3]));
            list.Close();

            var alarm = new frmTaxAlarm();
            alarm.Show();
            Application.DoEvents();
            // The file button is visible while the period is due and unfiled. Filing stores 15
            // under the key made of the due row's columns 0 and 1.
            Assert.True(alarm.btnPresnt.Visible);
            alarm.btnPresnt.PerformClick();
            Application.DoEvents();
            Assert.Equal(15m, Convert.ToDecimal(Sql($"SELECT TaxReturnValue FROM TaxReturnPresent_tb WHERE tax1Period = '{due.Rows[0][0]}{due.Rows[0][1]}'")));
            // Once filed, the period is no longer due. The reminder settings are put back to 10,
            // 30 and inactive, the same values the period test restores.
            Assert.Equal(0, tax.Tax_alarm().Rows.Count);
            tax.set_tax_alarm_setting("10", "30", false);
        }

        [Fact]
        public void TheTaxPeriodsSetAreKeptAndTheReminderTakesTheDueOneOfTheirKind()
        {
            Sql("DELETE FROM TaxReturnPresent_tb");
            var setup = new frmTaxPeriodSetup();
            setup.Show();
            Application.DoEvents();
            var grid = setup.dataGridView1;
            // The date in row 12, column 2 is moved one day earlier. The assert then finds it
            // stored as DateTo of kind 2, period 1.
            DateTime end = Convert.ToDateTime(grid[2, 12].Value).AddDays(-1);   // the first quarter a day shorter
            grid[2, 12].Value = end;
            // rdbKind[1] is stored as kind 2. With 0 days before and 400 after, a period of that
            // kind is due, and the reminder reports "2" in column 2.
            setup.rdbKind[1].Checked = true;
            setup.txtDayBefor.Text = "0"; setup.txtDayAfter.Text = "400";
            setup.chkAlarmActive.Checked = true;
            setup.btnSave.PerformClick();
            setup.Close();
            Assert.Equal(end, Convert.ToDateTime(Sql("SELECT DateTo FROM TaxPeriod_tb WHERE Kind = 2 AND PeriodNo = 1")));
            DataTable due = new Tax().Tax_alarm();
            Assert.Equal("2", due.Rows[0][2].ToString());

            // A new window reads everything back from the database: the shortened date, the kind,
            // the alarm flag and the days after.
            var again = new frmTaxPeriodSetup();
            again.Show();
            Application.DoEvents();
            Assert.Equal(end, Convert.ToDateTime(again.dataGridView1[2, 12].Value));
            Assert.True(again.rdbKind[1].Checked && again.chkAlarmActive.Checked);
            Assert.Equal("400", again.txtDayAfter.Text);
            again.Close();
            // The custom periods, the kind selection and the alarm settings are reset so later
            // tests start from the same state.
            Sql("DELETE FROM TaxPeriod_tb; UPDATE TaxPeriodKind_tb SET Selected = 1");
            new Tax().set_tax_alarm_setting("10", "30", false);
        }

        [Fact]
        public void ATaxNumberEditedInTheTableIsOfferedByThePicker()
        {
            // Row 900 is inserted, or reset to '1' on a rerun, so the edit below always changes
            // the number.
            Sql("INSERT INTO TaxNo_tb VALUES (900, 'شركة الاختبار', '1') ON CONFLICT (ID) DO UPDATE SET TaxNo = '1'");
            var table = new frmTaxNoTable();
            table.Show();
            Application.DoEvents();
            // The row is found through its bound DataRowView by ID rather than by grid position.
            var row = table.dataGridView1.Rows.Cast<DataGridViewRow>().First(x => ((DataRowView)x.DataBoundItem)["ID"].ToString() == "900");
            row.Cells[1].Value = "300000000000003";
            table.btnSave.PerformClick();
            table.Close();

            // The picker must list the number saved from the table, with the name in column 0 and
            // the number in column 1.
            frmTaxNoList.get_TaxNoList.Show();
            Application.DoEvents();
            Assert.Contains(frmTaxNoList.get_TaxNoList.dataGridView1.Rows.Cast<DataGridViewRow>(),
                x => x.Cells[1].Value?.ToString() == "300000000000003" && x.Cells[0].Value?.ToString() == "شركة الاختبار");
            frmTaxNoList.get_TaxNoList.Close();
        }

        [Fact]
        public void TheVatPaidListsThePaymentsToTheTaxAuthority()
        {
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('tx4', 'هيئة الزكاة والضريبة', 'حساب تفصيلي'), ('tx5', 'بنك', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            // The eighth option is set to tx4. The Ppaid document then debits tx4 with 45 and
            // credits the bank tx5 with 45.
            new Tax().Update_tax_option_in_tax_list("tx1", "15", false, true, false, false, false, "tx4", false);
            Sql("DELETE FROM AccEntrace WHERE Doc = 'Ppaid'");
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate) VALUES ('tx4', 45, 0, 'Ppaid', '2025-05-20'), ('tx5', 0, 45, 'Ppaid', '2025-05-20')");
            frmMain.get_main.الضريبةالمدفوعةToolStripMenuItem.PerformClick();
            var paid = frmTaxInPaied.get_Tax;
            // Over May, the 20 May payment is the only line, with the bank tx5 as the other
            // account.
            DataTable r = Run(paid, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // A payment has no taxable amount: the amount with the tax is the tax paid.
            Assert.Equal("Ppaid tx5 45  45", string.Join(",", r.Rows.Cast<DataRow>().Select(x => $"{x[1]} {x[2]} {x[5]} {x[6]} {x[7]}")));
            paid.Close();
        }

        [Fact]
        public void TheTaxAndSalaryMenusOpenTheirForms()
        {
            var main = frmMain.get_main;
            // Each menu opens its form as an MDI child. The return window is the frmTaxList
            // instance kept on main.tax, and closing every child at the end leaves the main window
            // empty for other tests.
            main.الاقرارالضريبيToolStripMenuItem.PerformClick();
            main.بطاقاتالدوامToolStripMenuItem.PerformClick();
            main.جدولالأرقامالضريبيةToolStripMenuItem.PerformClick();
            main.توليدقيدالرواتبToolStripMenuItem.PerformClick();
            Application.DoEvents();
            Assert.Same(frmTaxList.get_Tax, main.tax);
            Assert.Contains(main.salaryEntrace, main.MdiChildren);
            Assert.Contains(main.MdiChildren, f => f is frmTaxNoTable);
            Assert.Contains(main.MdiChildren, f => f is ALTENIX.PL.Salary.frmInsertSalaryEntry);
            foreach (Form f in main.MdiChildren) f.Close();
        }
    }
}
