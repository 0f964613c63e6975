// The project and cost-centre reports opened from their main-window menu items over journal lines
// put on a project or a centre: the analytical and aggregate project ledgers (frmPrjStatment,
// frmPrjStatmentAssembly), the project tax-refund form (frmPrjTaxReturn), the cost-centre statement
// (frmCostStatment), the centres' current balances (frmCostCurrentBalance) and the cost-centres table
// (frmCoastList).
// Needs scripts/db-up.sh first and an X display.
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
    public class ProjectReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs as admin.
        /// </summary>
        public ProjectReportTests() { ALTENIX.Properties.Settings.Default.User = "admin"; }

        static object Sql(string text, params object[] values)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try
            {
                var cmd = new SqlCommand(text, dal.sqlconnection);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
            finally { dal.close(); }
        }

        // The main window is not shown in the tests, so its child's show button is pressed through its handler.
        static void Click(Form f, string handler) =>
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });

        // Runs the report shown in the main window (search options ticked off) and returns its rows.
        static DataTable Run(frmSearchReport f, string prj)
        {
            // This lets the form finish its load-time work before its search options are changed.
            Application.DoEvents();
            // With the period, date and selected-centre filters off, the only filter left is the
            // project name in txtPrj. An empty name is passed for the cost-centre reports.
            f.search.chkSp.Checked = f.search.chkDate.Checked = f.search.chkSelectedCost.Checked = false;
            f.search.txtPrj.Text = prj;
            Click(f, "btnReload_Click");
            // The report binds a DataTable as the grid's source, and its rows are what the
            // assertions read.
            return (DataTable)f.dataGridView1.DataSource;
        }

        // A project with 100 debit on 5 Jan, 30 credit on 10 Feb and 50 debit on 1 Mar. (The trial
        // copy takes few project cards: the test's card is removed at its end.)
        static string ProjectJournal()
        {
            // A random suffix between 100000 and 999999 keeps each run's project apart from cards
            // left by earlier runs.
            string prj = "مشروع التقارير " + new Random().Next(100000, 999999);
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('prr1', 'مصاريف المشروع', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Project_gen_tb(ProjectName) VALUES (@p0)", prj);
            // The three lines are 100 debit on 5 Jan, 30 credit on 10 Feb and 50 debit on 1 Mar,
            // all on prr1 under this project.
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, Doc, Deteles, Project) VALUES "
                + "('prr1', 100, 0, '2026-01-05', 'PrjT', 'مواد', @p0), ('prr1', 0, 30, '2026-02-10', 'PrjT', 'مرتجع', @p0), "
                + "('prr1', 50, 0, '2026-03-01', 'PrjT', 'أجور', @p0)", prj);
            return prj;
        }

        [Fact]
        public void TheProjectLedgersListTheProjectsLinesAndTotals()
        {
            string prj = ProjectJournal();
            // The finally removes the project card even when an assertion in Ledgers fails.
            try { Ledgers(prj); }
            finally { Sql("DELETE FROM Project_gen_tb WHERE ProjectName = @p0", prj); }
        }

        static void Ledgers(string prj)
        {
            var main = frmMain.get_main;
            // The menu item opens the analytical ledger as a child of the main window, which the
            // next line's instance must be.
            main.استاذالمشاريعالتحليليToolStripMenuItem1.PerformClick();
            var analytic = frmPrjStatment.get_prj;
            Assert.Contains(analytic, main.MdiChildren);
            Application.DoEvents();
            // The period starts on 1 Feb, so the 5 Jan line is folded into an opening-balance row.
            analytic.search.chkSp.Checked = true;
            analytic.search.DtpSpFrom.Value = new DateTime(2026, 2, 1);
            analytic.search.DtpSpTo.Value = new DateTime(2026, 12, 31);
            analytic.search.txtPrj.Text = prj;
            Click(analytic, "btnReload_Click");
            var dt = (DataTable)analytic.dataGridView1.DataSource;
            // The running balance goes 100 brought forward, then 100 − 30 = 70 after the return,
            // then 70 + 50 = 120 after wages.
            Assert.Equal(new[] { "رصيد سابق:100", "مرتجع:70", "أجور:120" },
                dt.Rows.Cast<DataRow>().Select(r => r["البيان"] + ":" + Convert.ToDecimal(r["الرصيد"]).ToString("0")));

            main.استاذالمشاريعالتجميعيToolStripMenuItem1.PerformClick();
            var aggregate = frmPrjStatmentAssembly.get_prj;
            Assert.Contains(aggregate, main.MdiChildren);
            // The aggregate ledger gives one row per project: debit 100 + 50 = 150, credit 30,
            // balance 150 − 30 = 120.
            dt = Run(aggregate, prj);
            Assert.Equal(prj + ":150:30:120", string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["المشروع"] + ":"
                + Convert.ToDecimal(r["مدين"]).ToString("0") + ":" + Convert.ToDecimal(r["دائن"]).ToString("0") + ":" + Convert.ToDecimal(r["الرصيد"]).ToString("0"))));
            analytic.Close();
            aggregate.Close();
        }

        [Fact]
        public void TheTaxRefundFormListsTheTaxAProjectPaid()
        {
            string prj = "مشروع الضريبة " + new Random().Next(100000, 999999);
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('tx1', 'ضريبة القيمة المضافة', 'حساب تفصيلي'), "
                + "('tx3', 'مورد', 'حساب تفصيلي'), ('prr1', 'مصاريف المشروع', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            // tx1 is registered as a tax account at the rate of 15 before the project's lines are
            // written.
            new Tax().Update_tax_option_in_tax_list("tx1", "15", false, true, false, false, false, "", false);
            // A 100 expense plus 15 tax on tx1 are both debits, and the supplier tx3 is credited
            // the 115 total.
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, Doc, Project) VALUES ('prr1', 100, 0, '2026-04-02', 'PrjTax', @p0), "
                + "('tx1', 15, 0, '2026-04-02', 'PrjTax', @p0), ('tx3', 0, 115, '2026-04-02', 'PrjTax', @p0)", prj);
            var main = frmMain.get_main;
            main.نموذجاستردادالضريبةToolStripMenuItem.PerformClick();
            var form = frmPrjTaxReturn.get_Tax;
            Assert.Contains(form, main.MdiChildren);
            DataTable dt = Run(form, prj);
            // The refund row is keyed by the supplier account: taxable 100, tax 15, and 100 + 15 =
            // 115 with the tax.
            Assert.Equal("tx3:100:15:115", string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["رمز الحساب"] + ":"
                + Convert.ToDecimal(r["المبلغ الخاضع"]).ToString("0") + ":" + Convert.ToDecimal(r["الضريبة"]).ToString("0") + ":"
                + Convert.ToDecimal(r["المبلغ مع الضريبة"]).ToString("0"))));
            form.Close();
        }

        // A main centre with a detail centre under it: 100 debit, then 30 credit on the detail centre.
        static string CostJournal()
        {
            // The random code separates this run's centres. The detail centre's code is the main
            // code with "1" appended by SQL concatenation.
            string root = "cc" + new Random().Next(100000, 999999);
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('prr1', 'مصاريف المشروع', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Cost_tb (CostID, CostName, CostRoot, Type) VALUES (@p0, 'مراكز الاختبار', NULL, 'حساب عام رئيسي'), "
                + "(@p0 || '1', 'ورشة', @p0, 'حساب تفصيلي')", root);
            // Both lines sit on the detail centre only: 100 debit, then 30 credit.
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, Doc, Deteles, CostID) VALUES "
                + "('prr1', 100, 0, '2026-01-05', 'CostT', 'صرف', @p0 || '1'), ('prr1', 0, 30, '2026-02-10', 'CostT', 'رد', @p0 || '1')", root);
            return root;
        }

        [Fact]
        public void TheCostCentreStatementRunsOnTheCentresLines()
        {
            string root = CostJournal();
            var main = frmMain.get_main;
            main.كشفحركةمركزكلفةToolStripMenuItem.PerformClick();
            var statement = main.cstStatment;
            Assert.Contains(statement, main.MdiChildren);
            // The main centre's code is entered, yet the statement lists the detail centre's lines
            // under it.
            statement.txtCostID.Text = root;
            DataTable dt = Run(statement, "");
            // The running balance is 100 after the payment and 100 − 30 = 70 after the refund.
            Assert.Equal(new[] { "صرف:100", "رد:70" }, dt.Rows.Cast<DataRow>().Select(r => r["البيان"] + ":" + Convert.ToDecimal(r["الرصيد"]).ToString("0")));
            statement.Close();
        }

        [Fact]
        public void TheCostCentresTableSumsEachCentreWithThoseUnderIt()
        {
            string root = CostJournal();
            var main = frmMain.get_main;
            main.جدولمراكزالكلفةToolStripMenuItem.PerformClick();
            var table = ALTENIX.PL.Account.frmCoastList.get_c_balance;
            Assert.Contains(table, main.MdiChildren);
            table.txtCostID.Text = root;
            DataTable dt = Run(table, "");
            // The main centre's row repeats the detail centre's 100 / 30 / 70 because it sums the
            // centres under it.
            Assert.Equal(new[] { root + ":100:30:70", root + "1:100:30:70" }, dt.Rows.Cast<DataRow>().Select(r => r["الرمز"] + ":"
                + Convert.ToDecimal(r["مدين"]).ToString("0") + ":" + Convert.ToDecimal(r["دائن"]).ToString("0") + ":" + Convert.ToDecimal(r["الرصيد"]).ToString("0")));
            // The totals count the detail centre only.
            Label totals = (Label)typeof(frmSearchReport).GetField("lblAcc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(table);
            // Only the detail centre is counted in the label's totals, so they stay at 100 and 30
            // rather than doubling. EndsWith allows for whatever text precedes them.
            Assert.EndsWith("مجموع المدين 100.00    مجموع الدائن 30.00    الرصيد 70.00", totals.Text);
            table.Close();
        }

        [Fact]
        public void TheCostCentreBalancesTotalTheDetailCentres()
        {
            string root = CostJournal();
            var main = frmMain.get_main;
            main.أرصدةبندودالكلفةToolStripMenuItem.PerformClick();
            var balances = frmCostCurrentBalance.get_c_balance;
            Assert.Contains(balances, main.MdiChildren);
            Application.DoEvents();
            // The filters are switched off as in Run, since this form is filled through its own
            // button rather than the reload handler.
            balances.search.chkSp.Checked = balances.search.chkDate.Checked = balances.search.chkSelectedCost.Checked = false;
            balances.txtCostID.Text = root;
            // Reading Handle creates the window handle, which a hand-back to the form's thread
            // through Invoke or BeginInvoke needs.
            IntPtr handle = balances.Handle;   // the list is filled on a worker that hands back to the form's thread
            Click(balances, "button4_Click");
            // The main centre sums the centre under it; the list's total counts the detail centres only.
            Assert.Equal(new[] { root + ":70", root + "1:70" }, balances.dt.Rows.Cast<DataRow>().Where(r => r[0] != DBNull.Value)
                .Select(r => r[0] + ":" + Convert.ToDecimal(r[2]).ToString("0")));
            // amt1 is a private string field holding the list's total. It is 70, not 140, because
            // only the detail centre counts.
            string total = (string)typeof(frmCostCurrentBalance).GetField("amt1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(balances);
            Assert.Equal(70, Convert.ToDouble(total));
            balances.Close();
        }
    }
}
