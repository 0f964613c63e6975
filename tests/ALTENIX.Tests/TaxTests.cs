// The tax menu: a document book's tax setup (frmTaxSetUP), the VAT return and the input / output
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
    public class TaxTests : IDisposable
    {
        // Confirmations are answered yes, a date asked is taken as shown, messages are kept and closed.
        readonly Timer timer = new Timer { Interval = 100 };
        string message = "";
        public TaxTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmSelectDate d) { d.select = 1; d.BeginInvoke((MethodInvoker)d.Close); }
                    else if (f.Modal && f is frmOK o) { message = o.lblText.Text; f.BeginInvoke((MethodInvoker)f.Close); }
            };
            timer.Start();
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('tx1', 'ضريبة القيمة المضافة', 'حساب تفصيلي'), " +
                "('tx2', 'زبون', 'حساب تفصيلي'), ('tx3', 'مورد', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new Tax().Update_tax_option_in_tax_list("tx1", "15", false, true, false, false, false, "", false);
        }
        public void Dispose() { timer.Stop(); }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        // A sale of 100 + 15 tax to tx2 and a purchase of 200 + 30 tax from tx3 on day d, as their
        // journal lines post them (the tax on account tx1).
        static void Documents(string d, string tag)
        {
            Sql($"DELETE FROM AccEntrace WHERE Doc IN ('S{tag}', 'P{tag}')");
            Sql($"INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate, SalesNo, AccBook) VALUES " +
                $"('tx2', 115, 0, 'S{tag}', '{d}', 1, '1'), ('tx1', 0, 15, 'S{tag}', '{d}', 1, '1'), " +
                $"('tx3', 0, 230, 'P{tag}', '{d}', NULL, '1'), ('tx1', 30, 0, 'P{tag}', '{d}', NULL, '1')");
        }

        [Fact]
        public void ABooksTaxesAreSavedAndReadBackAndAnActiveTaxNeedsAnAccount()
        {
            var f = new ALTENIX.PL.Stock.frmTaxSetUP { Voucher = "Sales", Book = "77" };
            f.Show();
            Application.DoEvents();
            var grid = f.dataGridView1;
            Assert.Equal(6, grid.Rows.Count);   // five taxes and the closing row

            grid.Rows[0].Cells[0].Value = "القيمة المضافة";
            grid.Rows[0].Cells[1].Value = "";
            grid.Rows[0].Cells[4].Value = "15";
            grid.Rows[0].Cells[7].Value = "True";
            Get<Button>(f, "btnOk").PerformClick();
            Application.DoEvents();
            Assert.Contains("لم يتم تحديد حساب الضريبة", message);
            Assert.Equal(0, f.select);

            grid.Rows[0].Cells[1].Value = "tx1";
            Get<Button>(f, "btnOk").PerformClick();
            Application.DoEvents();
            Assert.Equal(1, f.select);

            DataTable t = new Tax().get_tax_setting("Sales", "77");
            Assert.Equal(5, t.Rows.Count);
            Assert.Equal("القيمة المضافة|tx1|ضريبة القيمة المضافة|15|True",
                string.Join("|", t.Rows[0][0], t.Rows[0][1], t.Rows[0][2], t.Rows[0][4], t.Rows[0][7]));
        }

        [Fact]
        public void TheVatReturnAndTheTaxReportsMatchTheDocumentsOfThePeriod()
        {
            Documents("2025-03-05", "m3");
            Documents("2025-04-02", "m4");   // the next month: outside the return
            var tax = new Tax();
            var list = frmTaxList.get_Tax;
            list.rdb1.Checked = true;        // monthly, the month of the day given
            list.chkDate.Checked = true;
            list.chkSp.Checked = false;
            DataTable r = tax.Tax_list(DateTime.Now, DateTime.Now, "", "", new DateTime(2025, 3, 20), "tx1", "15", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "", "", false);
            Assert.Equal("100.00 15,200.00 30,-15", string.Join(",", r.Rows.Cast<DataRow>().Select(x => (x[2] + " " + x[3]).Trim())));

            var taxIn = frmTaxIn.get_Tax;
            taxIn.chkSp.Checked = true;
            DataTable i = tax.TaxIn_Report(new DateTime(2025, 3, 1), new DateTime(2025, 4, 30), "", "", DateTime.Now, "tx1", "15", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false);
            Assert.Equal("Pm3 tx3 30 200.00,Pm4 tx3 30 200.00", string.Join(",", i.Rows.Cast<DataRow>().Select(x => $"{x[1]} {x[2]} {x[5]} {x[6]}")));
        }

        [Fact]
        public void TheDueReturnIsFiledFromTheReminderWithItsNetTax()
        {
            var tax = new Tax();
            Sql("DELETE FROM TaxReturnPresent_tb");
            frmTaxIn.get_Tax.chkSp.Checked = frmTaxIn.get_Tax.chkDate.Checked = false;
            tax.set_tax_alarm_setting("0", "40", true);   // the month that ended in the last 40 days
            DataTable due = tax.Tax_alarm();
            Assert.Equal(1, due.Rows.Count);
            Documents(due.Rows[0][0].ToString(), "due");

            var alarm = new frmTaxAlarm();
            alarm.Show();
            Application.DoEvents();
            Assert.True(alarm.btnPresnt.Visible);
            alarm.btnPresnt.PerformClick();
            Application.DoEvents();
            Assert.Equal(15m, Convert.ToDecimal(Sql($"SELECT TaxReturnValue FROM TaxReturnPresent_tb WHERE tax1Period = '{due.Rows[0][0]}{due.Rows[0][1]}'")));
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
            DateTime end = Convert.ToDateTime(grid[2, 12].Value).AddDays(-1);   // the first quarter a day shorter
            grid[2, 12].Value = end;
            setup.rdbKind[1].Checked = true;
            setup.txtDayBefor.Text = "0"; setup.txtDayAfter.Text = "400";
            setup.chkAlarmActive.Checked = true;
            setup.btnSave.PerformClick();
            setup.Close();
            Assert.Equal(end, Convert.ToDateTime(Sql("SELECT DateTo FROM TaxPeriod_tb WHERE Kind = 2 AND PeriodNo = 1")));
            DataTable due = new Tax().Tax_alarm();
            Assert.Equal("2", due.Rows[0][2].ToString());

            var again = new frmTaxPeriodSetup();
            again.Show();
            Application.DoEvents();
            Assert.Equal(end, Convert.ToDateTime(again.dataGridView1[2, 12].Value));
            Assert.True(again.rdbKind[1].Checked && again.chkAlarmActive.Checked);
            Assert.Equal("400", again.txtDayAfter.Text);
            again.Close();
            Sql("DELETE FROM TaxPeriod_tb; UPDATE TaxPeriodKind_tb SET Selected = 1");
            new Tax().set_tax_alarm_setting("10", "30", false);
        }

        [Fact]
        public void ATaxNumberEditedInTheTableIsOfferedByThePicker()
        {
            Sql("INSERT INTO TaxNo_tb VALUES (900, 'شركة الاختبار', '1') ON CONFLICT (ID) DO UPDATE SET TaxNo = '1'");
            var table = new frmTaxNoTable();
            table.Show();
            Application.DoEvents();
            var row = table.dataGridView1.Rows.Cast<DataGridViewRow>().First(x => x.Cells[2].Value?.ToString() == "900");
            row.Cells[1].Value = "300000000000003";
            table.btnSave.PerformClick();
            table.Close();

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
            var tax = new Tax();
            tax.Update_tax_option_in_tax_list("tx1", "15", false, true, false, false, false, "tx4", false);
            Sql("DELETE FROM AccEntrace WHERE Doc = 'Ppaid'");
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate) VALUES ('tx4', 45, 0, 'Ppaid', '2025-05-20'), ('tx5', 0, 45, 'Ppaid', '2025-05-20')");
            var paid = frmTaxInPaied.get_Tax;
            paid.chkSp.Checked = true;
            DataTable r = tax.Tax_returnPaied(new DateTime(2025, 5, 1), new DateTime(2025, 5, 31), "", "", DateTime.Now, "tx1", "15", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false);
            Assert.Equal("Ppaid tx5 45", string.Join(",", r.Rows.Cast<DataRow>().Select(x => $"{x[1]} {x[2]} {x[5]}")));
            tax.Update_tax_option_in_tax_list("tx1", "15", false, true, false, false, false, "", false);
        }

        [Fact]
        public void TheTaxAndSalaryMenusOpenTheirForms()
        {
            var main = frmMain.get_main;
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
