// The salary menu: the employees table (frmEmpTable), the salary settings (frmSalarySetting), an
// attendance card (frmSalaryEntrace) driven through its own buttons, the payroll journal entry
// (frmInsertSalaryEntry) made from the month's cards, and the salary payment table
// (frmSalarPaySetting) filled with what the employees are owed and paid by vouchers (frmExeSalary);
// both take a book never opened in its own voucher.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Salary;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor's setup and the
    /// dialog-answering timer run again before every test and Dispose runs after it.
    /// </summary>
    public class SalaryTests : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the thread that runs the message loop, so it fires only
        /// while the test pumps messages, through Application.DoEvents or the loop of a modal
        /// dialog a click has opened.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        public SalaryTests()
        {
            // Each tick answers whatever modal dialog is up: a two-button confirmation gets its
            // OK, the employee-account picker is marked as chosen (select = 1) and closed, and a
            // message box is closed.
            timer.Tick += delegate
            {
                // The open forms are copied to a list first, so clicking or closing a form inside
                // the loop does not change the collection being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmSelectEmpAccSalary e) { e.select = 1; e.BeginInvoke((MethodInvoker)e.Close); }
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
            // The user is set before any form is built.
            ALTENIX.Properties.Settings.Default.User = "admin";
            // ON CONFLICT DO NOTHING makes these inserts repeatable, so the same rows can be
            // inserted again before each test without an error.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sl1', 'موظف أول', 'حساب تفصيلي'), " +
                "('sl2', 'موظف ثان', 'حساب تفصيلي'), ('sl9', 'الرواتب والأجور', 'حساب تفصيلي'), ('sp', 'موظفو الفرع', 'حساب رئيسي'), ('sp8', 'صندوق الرواتب', 'حساب تفصيلي') " +
                "ON CONFLICT DO NOTHING");
            // sp1 hangs under the main account sp; the payment-table test picks employees by
            // giving sp, so sp1 is the one it finds.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type, AccRoot) VALUES ('sp1', 'موظف الفرع', 'حساب تفصيلي', 'sp') ON CONFLICT DO NOTHING");
            new Gen().loadCard();   // the cards the program caches at login
        }
        // The entry the payroll opens in the main window is closed, not left in the hidden window for a later test to show.
        public void Dispose() { timer.Stop(); var ent = frmMain.get_main.EntVoucher; if (ent != null) { ent.edit = 0; ent.Close(); } }

        /// <summary>
        /// The field is found by name whether public or not; GetField returns null for an unknown
        /// name, so a misspelt name fails with a NullReferenceException, and a wrong T fails the
        /// cast.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// Unlike Get, only non-public fields are searched, so a public field cannot be set through
        /// this helper.
        /// </summary>
        static void Set(Form f, string name, object value) => f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, value);
        /// <summary>
        /// DoEvents after the click lets posted work run, such as the BeginInvoke closes queued by
        /// the timer.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// Each call opens its own connection through the program's data layer and closes it in
        /// finally, even when the command throws.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            // ExecuteScalar returns the first column of the first row boxed as the database sent
            // it, which is why counts are compared with a long such as 0L.
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ACardWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            // Lines left by earlier runs for these two accounts are removed, so the sums below
            // count only this card.
            Sql("DELETE FROM SalaryDetales_tb WHERE AccID IN ('sl1', 'sl2')");
            var card = new frmSalaryEntrace();
            card.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(card, "dataGridView1");
            var id = Get<TextBox>(card, "txtID");

            Click(card, "btnNew");
            string first = id.Text;
            // Cells 3 and 4 are the two hour columns summed in the assertion: 4 + 4 gives the
            // expected 8 for sl1.
            grid.Rows[0].Cells[1].Value = "sl1"; grid.Rows[0].Cells[3].Value = "4"; grid.Rows[0].Cells[4].Value = "4";
            grid.Rows[0].Cells[10].Value = new DateTime(DateTime.Now.Year, 2, 3);
            // sl2 gets only the action in cell 7 and no hours, so the query's coalesce gives it 0
            // hours followed by its action, while sl1's empty action leaves a trailing space in
            // "sl1 8 ".
            grid.Rows[1].Cells[1].Value = "sl2"; grid.Rows[1].Cells[7].Value = "غياب";
            grid.Rows[1].Cells[10].Value = new DateTime(DateTime.Now.Year, 2, 3);
            Click(card, "btnSave");
            Assert.Equal("sl1 8 ,sl2 0 غياب", Sql($"SELECT string_agg(AccID || ' ' || (coalesce(Morning, 0) + coalesce(Evening, 0)) || ' ' || coalesce(Actions, ''), ',' ORDER BY AccID) FROM SalaryDetales_tb WHERE SalaryID = {first}"));

            Click(card, "btnNew");
            Assert.NotEqual(first, id.Text);
            grid.Rows[0].Cells[1].Value = "sl1"; grid.Rows[0].Cells[3].Value = "6";
            grid.Rows[0].Cells[10].Value = new DateTime(DateTime.Now.Year, 2, 4);
            Click(card, "btnSave");
            // Back moves from the second card to the one before it, which must be the first card
            // saved.
            Click(card, "btnBack");
            Assert.Equal(first, id.Text);
            Assert.Equal("sl1", grid.Rows[0].Cells[1].Value);
            // The name in cell 2 is filled in by the form when the card is loaded, so this checks
            // the lookup as well as the saved account.
            Assert.Equal("موظف ثان", grid.Rows[1].Cells[2].Value);

            Click(card, "btnEdit");
            // The edited second hour column becomes 3 while the first stays 4, so the saved total
            // for sl1 is 4 + 3 = 7.
            grid.Rows[0].Cells[4].Value = "3";
            Click(card, "btnSave");
            Assert.Equal(7m, Convert.ToDecimal(Sql($"SELECT Morning + Evening FROM SalaryDetales_tb WHERE SalaryID = {first} AND AccID = 'sl1'")));

            Click(card, "btnDelete");
            // Deleting removes both the card's header row and its lines.
            Assert.Equal(0L, Sql($"SELECT count(*) FROM Salary_tb WHERE ID = {first}"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM SalaryDetales_tb WHERE SalaryID = {first}"));
            // The second card is never deleted, so its sl1 line is cleared here.
            Sql("DELETE FROM SalaryDetales_tb WHERE AccID IN ('sl1', 'sl2')");
            card.Close();
        }

        [Fact]
        public void AnEmployeeTypedInTheEmployeesTableIsKeptWithItsSalary()
        {
            // sl1 is removed from the employees so it appears as a new row to type in.
            Sql("DELETE FROM Emp_tb WHERE AccID = 'sl1'");
            var table = new frmEmpTable();
            table.Show();
            Application.DoEvents();
            var grid = table.dataGridView1;
            // The first row with an empty code is the grid's blank row for a new employee.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].FormattedValue.ToString() == "").Index;
            grid.CurrentCell = grid[0, row];
            // The code is typed through the editing control and the edit ended, so the grid's
            // end-of-edit handling runs and fills the name checked below.
            grid.BeginEdit(false);
            grid.EditingControl.Text = "sl1";
            grid.EndEdit();
            Assert.Equal("موظف أول", grid[1, row].Value);
            // Column 2 holds the salary, column 3 the salary type and column 5 the allowance, read
            // back by the query as 2500, the type and 50.
            grid[2, row].Value = 2500m; grid[3, row].Value = "يومي"; grid[5, row].Value = 50m;
            table.btnSave.PerformClick();
            Assert.Equal("2500 يومي 50", Sql("SELECT Salary::int || ' ' || salaryType || ' ' || Badalat::int FROM Emp_tb WHERE AccID = 'sl1'"));
            var back = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].FormattedValue.ToString() == "sl1");
            Assert.Equal(2500m, Convert.ToDecimal(back.Cells[2].Value));
            // After the save reloads the grid, a stored employee's code cell is read-only.
            Assert.True(back.Cells[0].ReadOnly);
            table.Close();
        }

        [Fact]
        public void TheSalarySettingsAreSavedAndReadBack()
        {
            var set = new frmSalarySetting();
            set.Show();
            Application.DoEvents();
            set.txtDayCount.Text = "26";
            // The values written here differ from the ones put back below, so reading them in a
            // fresh form shows they came from the database.
            set.cmbHoliday.SelectedIndex = 6;
            set.chkRoundAmt.Checked = true;
            set.txtAccID.Text = "sl9";
            set.dgvDescount[1, 0].Value = "تأخير"; set.dgvDescount[2, 0].Value = 2m;
            set.btnSave.PerformClick();
            set.Close();

            var again = new frmSalarySetting();
            again.Show();
            Application.DoEvents();
            Assert.Equal("26", again.txtDayCount.Text);
            Assert.Equal(6, again.cmbHoliday.SelectedIndex);
            Assert.True(again.chkRoundAmt.Checked);
            // Only the account code was typed; the name is looked up again from sl9 when the
            // settings are loaded.
            Assert.Equal("الرواتب والأجور", again.txtAccName.Text);
            Assert.Equal("تأخير", again.dgvDescount[1, 0].Value);
            // Put back for the payroll's test: 30 days, Friday, the first deduction type empty.
            again.txtDayCount.Text = "30"; again.cmbHoliday.SelectedIndex = 5; again.chkRoundAmt.Checked = false;
            again.dgvDescount[1, 0].Value = ""; again.dgvDescount[2, 0].Value = DBNull.Value;
            again.btnSave.PerformClick();
            again.Close();
        }

        [Fact]
        public void ThePayrollEntryCreditsEachEmployeeTheMonthsNetSalary()
        {
            var sal = new ALTENIX.BL.Salary();
            int year = DateTime.Now.Year;
            Sql("DELETE FROM SalaryDetales_tb WHERE AccID IN ('sl1', 'sl2')");
            // UpdateEmpTable takes the account, salary, an empty third value, the salary type and
            // the allowance.
            sal.UpdateEmpTable("sl1", "3000", "", "شهري", "200");
            sal.UpdateEmpTable("sl2", "100", "", "يومي", "");
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sl3', 'موظف ثالث', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            sal.UpdateEmpTable("sl3", "600", "", "شهري", "");   // no card in the month: paid the whole salary
            // The next card number is read first and its header created with Add_Salary_no before
            // lines are added under it.
            string card = sal.get_last_Salary_ID().Rows[0][0].ToString();
            sal.Add_Salary_no(card);
            sal.Add_Salary_deteles(card, "sl1", "8", "", "", "", $"{year}-05-04", "", "", "", "", "");
            sal.Add_Salary_deteles(card, "sl1", "", "", "", "", $"{year}-05-05", "غياب", "", "", "", "");   // 3000 / 30 off
            sal.Add_Salary_deteles(card, "sl2", "8", "", "", "", $"{year}-05-04", "", "", "", "", "");
            sal.Add_Salary_deteles(card, "sl2", "8", "", "", "", $"{year}-05-05", "", "", "", "", "");
            new Gen().select_books("1", 4, "قيود اختبار", 1);

            var f = new frmInsertSalaryEntry();
            f.Show();
            Application.DoEvents();
            Get<TextBox>(f, "txtMonth").Text = "5";
            Get<TextBox>(f, "txtAccID").Text = "sl9";
            Get<TextBox>(f, "txtAccName").Text = "الرواتب والأجور";
            Get<TextBox>(f, "txtAccID1").Text = "";
            // The book fields are set directly on the form's private fields instead of through the
            // book dialog.
            Set(f, "BookNo", "4"); Set(f, "StartNo", "1"); Set(f, "DocName", "رواتب");
            // The book number is shown as the text of a button, not a text box.
            Get<Button>(f, "txtBookNo").Text = "4";
            Click(f, "btnGenerateEntry");
            // The private Doc field holds the document number of the entry just generated.
            string doc = Get<string>(f, "Doc");
            // sl1 is 3000 + 200 allowance - 100 for one absent day = 3100; sl2 is 2 days at 100 =
            // 200; sl3 is 600; the salaries account takes the total 3900 as debit, which assumes
            // the settings' day count is 30.
            Assert.Equal("sl1 0 3100,sl2 0 200,sl3 0 600,sl9 3900 0",
                Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));
            sal.Delete_Salary(card);
        }

        // Deductions posted apart, and a day's sixteen hours on a project charging more than the month's
        // salaries: the payroll account takes only the difference, so the entry balances.
        [Fact]
        public void ThePayrollEntryBalancesWhenTheDeductionsArePostedApart()
        {
            var sal = new ALTENIX.BL.Salary();
            int year = DateTime.Now.Year;
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sl4', 'موظف رابع', 'حساب تفصيلي'), ('sl7', 'خصومات الرواتب', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            sal.UpdateEmpTable("sl4", "10000", "", "يومي", "");
            string card = sal.get_last_Salary_ID().Rows[0][0].ToString();
            sal.Add_Salary_no(card);
            // One line on a project with 8 hours in each of the two hour columns, sixteen in all.
            sal.Add_Salary_deteles(card, "sl4", "8", "8", "", "مشروع ر", $"{year}-08-04", "", "", "2", "", "");
            new Gen().select_books("1", 4, "قيود اختبار", 1);
            Sql("UPDATE SalarySetting_tb SET IsSanctions = true, AccID = 'sl9'");   // the projects' lines are charged to the salaries account
            var f = new frmInsertSalaryEntry();
            string doc = null;
            try
            {
                f.Show();
                Application.DoEvents();
                Get<TextBox>(f, "txtMonth").Text = "8";
                Get<TextBox>(f, "txtAccID").Text = "sl9";
                Get<TextBox>(f, "txtAccName").Text = "الرواتب والأجور";
                Get<TextBox>(f, "txtAccID1").Text = "sl7";
                Get<TextBox>(f, "txtAccName1").Text = "خصومات الرواتب";
                Set(f, "BookNo", "4"); Set(f, "StartNo", "1"); Set(f, "DocName", "رواتب");
                Get<Button>(f, "txtBookNo").Text = "4";
                Click(f, "btnGenerateEntry");
                doc = Get<string>(f, "Doc");
                // The deductions account sl7 is credited 2500 in all.
                Assert.Equal(2500m, Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE Doc = '{doc}' AND AccID = 'sl7'")));
                // Total debit equal to total credit is the balance the test name requires.
                Assert.Equal(Convert.ToDecimal(Sql($"SELECT sum(Debit) FROM AccEntrace WHERE Doc = '{doc}'")), Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE Doc = '{doc}'")));
            }
            finally
            {
                f.Close();
                // The sanctions switch is turned back off and sl4 removed from the employees, so
                // neither affects other payroll entries.
                Sql("UPDATE SalarySetting_tb SET IsSanctions = false; DELETE FROM Emp_tb WHERE AccID = 'sl4'");
                Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");   // its operation number freed: past 51 the trial copy refuses later tests' saves
                sal.Delete_Salary(card);
            }
        }

        // A fill that fails (here the settings row is gone) still closes its loading dialog, and
        // nothing is saved.
        [Fact]
        public void ThePayrollEntryDoesNotHangWhenItsFillFails()
        {
            bool hung = false;
            // Five seconds after the click started, a loading dialog still visible counts as hung;
            // closing it ends its loop, so the test fails instead of blocking.
            var watch = new Timer { Interval = 5000 };
            watch.Tick += delegate
            {
                // The watch only ticks while messages are pumped, which the loading dialog's own
                // loop does if it stays open.
                if (frmLoading.get_frmLoading.Visible) { hung = true; frmLoading.get_frmLoading.Close(); }
            };
            var f = new frmInsertSalaryEntry();
            f.Show();
            Application.DoEvents();
            // The settings are copied aside before being emptied and are restored from the copy in
            // finally.
            Sql("CREATE TABLE salset_keep AS SELECT * FROM SalarySetting_tb; DELETE FROM SalarySetting_tb");
            watch.Start();
            try
            {
                Get<TextBox>(f, "txtMonth").Text = "5";
                Get<TextBox>(f, "txtAccID").Text = "sl9";
                Set(f, "BookNo", "4"); Set(f, "StartNo", "1"); Set(f, "DocName", "رواتب");
                Click(f, "btnGenerateEntry");
                Assert.False(hung);
                // Doc staying null shows that no entry was generated.
                Assert.Null(Get<string>(f, "Doc"));
            }
            finally
            {
                watch.Stop();
                Sql("INSERT INTO SalarySetting_tb SELECT * FROM salset_keep; DROP TABLE salset_keep");
                f.Close();
            }
        }

        // A save that fails once the entry's header is written (here the next operation number can't
        // be read: its procedure is gone) closes the saving dialog and says so, instead of leaving
        // the dialog open for good.
        [Fact]
        public void ThePayrollEntryDoesNotHangWhenItsSaveFails()
        {
            bool hung = false;
            var watch = new Timer { Interval = 5000 };
            watch.Tick += delegate
            {
                // This watches the saving dialog, a different form from the loading dialog watched
                // in the previous test.
                if (frmLoading1.get_loading.Visible) { hung = true; frmLoading1.get_loading.Close(); }
            };
            new ALTENIX.BL.Salary().UpdateEmpTable("sl1", "3000", "", "شهري", "200");
            new Gen().select_books("1", 4, "قيود اختبار", 1);
            var f = new frmInsertSalaryEntry();
            string doc = null;
            f.Show();
            Application.DoEvents();
            // Renaming the function makes its call fail after the header is written; finally
            // renames it back.
            Sql("ALTER FUNCTION get_last_op() RENAME TO get_last_op_kept");
            watch.Start();
            try
            {
                Get<TextBox>(f, "txtMonth").Text = "5";
                Get<TextBox>(f, "txtAccID").Text = "sl9";
                Get<TextBox>(f, "txtAccName").Text = "الرواتب والأجور";
                Get<TextBox>(f, "txtAccID1").Text = "";
                Set(f, "BookNo", "4"); Set(f, "StartNo", "1"); Set(f, "DocName", "رواتب");
                Get<Button>(f, "txtBookNo").Text = "4";
                Click(f, "btnGenerateEntry");
                doc = Get<string>(f, "Doc");
                Assert.False(hung);
            }
            finally
            {
                watch.Stop();
                Sql("ALTER FUNCTION get_last_op_kept() RENAME TO get_last_op");
                // The rows written before the failure are removed from both the lines and the
                // headers.
                Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'; DELETE FROM Ent_tb WHERE Doc = '{doc}'");
                f.Close();
            }
        }

        [Fact]
        public void TheSalariesOwedAreTabledForPayment()
        {
            // sp1 is owed 900 (its salary entry's credit).
            Sql("DELETE FROM AccEntrace WHERE AccID = 'sp1'");
            // With this account's earlier rows deleted, its balance is only this one credit of
            // 900.
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate) VALUES ('sp1', 0, 900, 'sal-sp1', current_date)");
            var table = new frmSalarPaySetting();
            table.Show();
            Application.DoEvents();
            Click(table, "btnNew");
            string id = Get<TextBox>(table, "txtID").Text;
            // The picker's code is set to the main account sp, under which the constructor placed
            // sp1.
            Get<frmSelectEmpAccSalary>(table, "SelectEmp").txtAccID.Text = "sp";
            // The buttons rebind the grid; Mono raises CellLeave with no current row, which the form's
            // handler does not expect, so no cell is current when they are clicked.
            var grid = Get<DataGridView>(table, "dataGridView1");
            grid.CurrentCell = null;
            Click(table, "btnAsmKit");
            grid.CurrentCell = null;
            Click(table, "btnSave");
            // The table row stores sp1 with the 900 it is owed.
            Assert.Equal("sp1 900", Sql($"SELECT string_agg(AccID || ' ' || Amount::int, ',') FROM SalaryPayDetales_tb WHERE SalarPayNo = {id}"));
            table.Close();
        }

        // Two cards in June and one in July: the browse window from its menu item lists June's lines with
        // their hours; with the absences switch only the absence; a day with no card lists nothing.
        [Fact]
        public void TheAttendanceBrowseListsTheLinesOfThePeriodWithTheirHours()
        {
            var sal = new ALTENIX.BL.Salary();
            // A fixed year gives a June and July that only these two cards fill for sl1 and sl2.
            int year = 2031;
            Sql("DELETE FROM SalaryDetales_tb WHERE AccID IN ('sl1', 'sl2')");
            // Each card takes the next number before its header is added, so card2 is read only
            // after card1 exists.
            string card1 = sal.get_last_Salary_ID().Rows[0][0].ToString();
            sal.Add_Salary_no(card1);
            sal.Add_Salary_deteles(card1, "sl1", "", "", "", "", $"{year}-06-02", "غياب", "", "", "", "");
            sal.Add_Salary_deteles(card1, "sl2", "8", "", "2", "", $"{year}-06-02", "", "", "", "", "30");
            string card2 = sal.get_last_Salary_ID().Rows[0][0].ToString();
            sal.Add_Salary_no(card2);
            sal.Add_Salary_deteles(card2, "sl2", "6", "1", "", "", $"{year}-06-03", "", "", "", "", "");
            sal.Add_Salary_deteles(card2, "sl2", "", "", "", "", $"{year}-07-01", "غياب", "", "", "", "");   // after the period

            frmMain.get_main.استعراضبطاقاتالدوامToolStripMenuItem.PerformClick();
            var browse = frmGetAllAttendece.get_all_dely;
            Assert.Contains(browse, frmMain.get_main.MdiChildren);
            var reload = typeof(ALTENIX.PL.Account.AccStatment.frmSearchReport).GetMethod("btnReload_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            browse.chkDate.Checked = true;
            // June 1 to 30 takes in both June cards and leaves out the July line.
            browse.search.DtpSpFrom.Value = new DateTime(year, 6, 1);
            browse.search.DtpSpTo.Value = new DateTime(year, 6, 30);
            reload.Invoke(browse, new object[] { browse, EventArgs.Empty });
            var rows = (System.Data.DataTable)browse.dataGridView1.DataSource;
            // Each row gives card, account, the action and the hours in the 0.## format, so an
            // absent line shows only its action and a worked line only its hours.
            Assert.Equal($"{card1} sl1 غياب,{card1} sl2 8,{card2} sl2 6", string.Join(",", rows.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]} {r[2]} {r[8]}{r[4]:0.##}")));
            // sl2's June lines give first-column hours 8 + 6 = 14, second-column 1, overtime 2 and
            // an overtime amount of 30.
            Assert.Contains("الصباحي 14    المسائي 1    الاضافي 2    ساعات الخصم 0    مبلغ الاضافي 30.00", Get<Label>(browse, "lblAcc").Text);

            browse.chkA.Checked = true;
            reload.Invoke(browse, new object[] { browse, EventArgs.Empty });
            rows = (System.Data.DataTable)browse.dataGridView1.DataSource;
            // With the absences switch only sl1's absent June line is left.
            Assert.Equal("sl1", string.Join(",", rows.Rows.Cast<System.Data.DataRow>().Select(r => r[2])));

            browse.chkA.Checked = browse.chkDate.Checked = false;
            browse.chkDay.Checked = true;
            // No card has a line on June 4, so the day filter lists nothing.
            browse.search.dtpDate.Value = new DateTime(year, 6, 4);
            reload.Invoke(browse, new object[] { browse, EventArgs.Empty });
            Assert.Equal(0, ((System.Data.DataTable)browse.dataGridView1.DataSource).Rows.Count);
            browse.Close();
            sal.Delete_Salary(card1);
            sal.Delete_Salary(card2);
        }

        [Fact]
        public void TheSalaryPaymentTableIsPaidByOneVoucherForEachEmployee()
        {
            var pay = new ALTENIX.BL.SalaryPayCls();
            // The payment table is built through the business layer: next number, header, then one
            // line of 900 for sp1.
            string id = pay.get_last_SalaryPay_ID().Rows[0][0].ToString();
            pay.Add_SalaryPay_no(id);
            pay.Add_SalaryPayDetales(id, "sp1", "900");
            new Gen().select_books("6", 9, "صرف رواتب", 1);
            // The table is tied to book 9, the paying account sp8 and the document prefix SP/,
            // which the query below searches by.
            new ALTENIX.BL.SalaryPayCls().UpdateSalaryPayAccSet("9", id, "sp8", "رواتب الشهر", "1", "صرف رواتب", "SP/");
            var exe = new frmExeSalary();
            exe.Show();
            Application.DoEvents();
            Click(exe, "btnGenerateEntry");
            // The greatest document under SP/9/ that touches sp1 is taken, and its voucher is
            // expected to debit sp1 and credit sp8 900 each.
            Assert.Equal("sp1 900 0,sp8 0 900", Sql("SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace " +
                "WHERE Doc = (SELECT max(Doc) FROM AccEntrace WHERE AccID = 'sp1' AND Doc LIKE 'SP/9/%')"));
        }

        [Fact]
        public void ABookNeverOpenedInItsVoucherIsPickedForThePayrollEntryAndTheSalaryVouchers()
        {
            // Random.Next excludes the upper bound, so the book is between 200 and 255.
            int book = new Random().Next(200, 256);
            new entvoucher().update_ent_book(book, "قيود رواتب جديد", "1");
            new PayNotVoucher().update_pay_book(book, "صرف رواتب جديد", "1");
            // Deleting the books' option rows leaves each book as never opened in its own voucher.
            Sql($"DELETE FROM EntOption_tb WHERE EntBookNo = '{book}'; DELETE FROM PayNotOption_tb WHERE PayNotBookNo = '{book}'");
            // The book dialogs given the new book.
            var pick = new Timer { Interval = 100 };
            pick.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only the entry-book dialog and the payment-book dialog are handled; any
                    // other form gets a null grid.
                    DataGridView g = f is frmEntBook b ? b.dataGridView1 : f is PL.Voucher.frmPayNotBook p ? p.dataGridView1 : null;
                    // A grid with no rows yet is skipped, so the same dialog is tried again on a
                    // later tick.
                    if (!f.Modal || g == null || g.Rows.Count == 0) continue;
                    // The row whose first cell is the new book is made current before OK is
                    // clicked.
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == book.ToString()).Cells[0];
                    Get<Button>(f, "btnOK").PerformClick();
                }
            };
            pick.Start();
            var entry = new frmInsertSalaryEntry();
            var exe = new frmExeSalary();
            try
            {
                entry.Show();
                Application.DoEvents();
                entry.txtBookNo.PerformClick();
                // The chosen book shows on the button, and the document name is the default held
                // in the private DocName field.
                Assert.Equal(book.ToString(), entry.txtBookNo.Text);
                Assert.Equal("س/ق", Get<string>(entry, "DocName"));
                exe.Show();
                Application.DoEvents();
                exe.txtBookNo.PerformClick();
                Assert.Equal(book.ToString(), exe.txtBookNo.Text);
                Assert.Equal("س/صرف", Get<string>(exe, "DocName"));
            }
            finally
            {
                pick.Stop();
                entry.Close();
                exe.Close();
            }
        }
    }
}
