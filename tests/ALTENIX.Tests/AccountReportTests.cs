// The account reports over journal lines put in the tables: the account statement (frmAccStatmentGen
// with its search options, through BL.AccStatment.All_Acc_statment_selected) and the trial balance
// (BL.AccStatment.acc_balance with frmAccBalance's options) and the current balances (acc_table with
// frmCurrentBalance's), the currency balances (AccMultiCrnBalance), the multi-currency
// statement (frmAccStatementMultiCrn) and the analytical statement (frmAccStatement_prd, from its menu
// item), through the SQL Server stand-in and PostgreSQL. Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Account.AccStatment;
using ALTENIX.Properties;
using Xunit;

namespace ALTENIX.Tests
{
    public class AccountReportTests
    {
        // A main account with a cash and a bank account under it, and three entries between them:
        // 100 into cash on 5 Jan, 30 out on 10 Feb, 50 in on 1 Mar.
        static string Journal()
        {
            string root = "88" + new Random().Next(100000, 999999);
            using (var con = new SqlConnection("Server=" + Settings.Default.server + ";Database=" + Settings.Default.DB +
                ";User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword))
            {
                con.Open();
                Action<string, object[]> run = (sql, values) =>
                {
                    using (var cmd = new SqlCommand(sql, con))
                    {
                        for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                        cmd.ExecuteNonQuery();
                    }
                };
                run("INSERT INTO AccountTree_tb (AccID, AccName, Type, AccRoot) VALUES (@p0, 'حسابات الاختبار', 'حساب عام رئيسي', NULL), "
                    + "(@p1, 'الصندوق', 'حساب تفصيلي', @p0), (@p2, 'البنك', 'حساب تفصيلي', @p0)", new object[] { root, root + "1", root + "2" });
                object[][] lines = {
                    new object[] { "1", 100m, 0m, "2", "2026-01-05" }, new object[] { "2", 0m, 100m, "1", "2026-01-05" },
                    new object[] { "1", 0m, 30m, "2", "2026-02-10" }, new object[] { "2", 30m, 0m, "1", "2026-02-10" },
                    new object[] { "1", 50m, 0m, "2", "2026-03-01" }, new object[] { "2", 0m, 50m, "1", "2026-03-01" } };
                foreach (var l in lines)
                    run("INSERT INTO AccEntrace (AccID, Debit, Credit, OtherAccID, AccDate, Doc, Deteles) VALUES (@p0, @p1, @p2, @p3, CAST(@p4 AS date), 'EntT', 'قيد اختبار')",
                        new object[] { root + l[0], l[1], l[2], root + l[3], l[4] });
            }
            return root;
        }

        [Fact]
        public void StatementStartsWithTheBalanceBroughtForwardAndRunsOn()
        {
            string root = Journal();
            // As a balances report opens it for one account, with the period from 1 Feb.
            var f = new frmAccStatmentGen { stat = 0, AccID = root + "1", AccName = "الصندوق" };
            f.search.chkSp.Checked = true;
            f.search.DtpSpFrom.Value = new DateTime(2026, 2, 1);
            f.search.DtpSpTo.Value = new DateTime(2026, 12, 31);
            f.Show();
            var dt = (DataTable)f.dataGridView1.DataSource;
            Assert.Equal(new[] { "رصيد سابق", "قيد اختبار", "قيد اختبار" }, dt.Rows.Cast<DataRow>().Select(r => r["البيان"].ToString()));
            Assert.Equal(new[] { 100m, 70m, 120m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["الرصيد"])));
            // Without the balance brought forward the running balance starts from the period's lines.
            f.chkWithOutLastBalance.Checked = true;
            dt = new AccStatment().All_Acc_statment_selected(root + "1", f.search.DtpSpFrom.Value, f.search.DtpSpTo.Value, "", "", "", "", "", "", "",
                DateTime.Today, "", "", "", "", "", "", "", "", "", "", false, false, "", "", true, f.chkWithOutLastBalance.Checked, false, false, false,
                false, false, false, false, false, false, false, false);
            Assert.Equal(new[] { -30m, 20m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["الرصيد"])));
            f.Close();
        }

        // One statement with its values as @p0, @p1, ...
        static void Exec(string sql, params object[] values)
        {
            using (var con = new SqlConnection("Server=" + Settings.Default.server + ";Database=" + Settings.Default.DB +
                ";User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword))
            using (var cmd = new SqlCommand(sql, con))
            {
                con.Open();
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void AnalyticalStatementShowsTheItemsOfTheAccountsInvoices()
        {
            string root = Journal(), acc = root + "1";
            // A sales invoice on 5 Mar to the cash account of Journal(), as the sales invoice saves it: the
            // account's debit of 70, then its item lines naming the account in AccID1 (2 x 30 and 1 x 40).
            Exec("INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, Doc, Deteles) VALUES (@p0, 70, 0, '2026-03-05', 'SalT', 'فاتورة اختبار'); "
                + "INSERT INTO AccEntrace (AccID1, PrdID, Qty1, Price1, Stor, AccDate, Doc) VALUES (@p0, @p1, 2, 30, '1', '2026-03-05', 'SalT'), "
                + "(@p0, @p2, 1, 40, '1', '2026-03-05', 'SalT')", acc, root + "p1", root + "p2");
            Settings.Default.User = "admin";
            var main = frmMain.get_main;
            try
            {
                main.Show();
                main.كشفحسابتحليليToolStripMenuItem.PerformClick();
                var f = frmAccStatement_prd.get_prd_act;
                Application.DoEvents();
                f.search.chkSp.Checked = f.search.chkDate.Checked = false;
                f.search.txtAccID.Text = acc;
                Func<string[]> rows = () =>
                {
                    typeof(frmAccStatement_prd).GetMethod("btnRload_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
                    var dt = (DataTable)f.dataGridView1.DataSource;
                    return dt.Rows.Cast<DataRow>().Take(dt.Rows.Count - 1).Select(r => r["المستند"] + ":" + r["المادة"] + ":" + r["الكمية"].ToString().Split('.')[0]
                        + ":" + r["السعر"].ToString().Split('.')[0] + ":" + Convert.ToDecimal(r["الرصيد"]).ToString("0")).ToArray();
                };
                Assert.Equal(new[] { "EntT::::100", "EntT::::70", "EntT::::120", "SalT::::190", "SalT:" + root + "p1:2:30:190", "SalT:" + root + "p2:1:40:190" }, rows());
                // An item filter keeps that item's lines alone.
                f.search.txtPrdID.Text = root + "p2";
                Assert.Equal(new[] { "SalT:" + root + "p2:1:40:0" }, rows());
                f.Close();
            }
            finally
            {
                main.Hide();   // later tests' forms don't open inside it
                Exec("DELETE FROM AccEntrace WHERE Doc = 'SalT' AND AccID1 = @p0", acc);
            }
        }

        [Fact]
        public void TrialBalanceSplitsBroughtForwardMovementAndBalance()
        {
            string root = Journal();
            var mizan = frmAccBalance.get_c_balance;
            mizan.search.chkSp.Checked = true;
            mizan.search.chkDate.Checked = false;
            mizan.search.chkSelectedCost.Checked = false;
            DataTable dt = new AccStatment().acc_balance(root, new DateTime(2026, 2, 1), new DateTime(2026, 12, 31), "", "", "", "", "", "", "",
                DateTime.Today, "", "", "", "", "", "", "", "", "", "", false, false, false, true, false, false);
            // Code, brought forward debit/credit, movement debit/credit, balance debit/credit; the main
            // account sums the accounts under it.
            Func<string, decimal[]> row = id => dt.Rows.Cast<DataRow>().Where(r => r[0].ToString() == id)
                .Select(r => Enumerable.Range(2, 6).Select(c => Convert.ToDecimal(r[c])).ToArray()).Single();
            Assert.Equal(new[] { 100m, 0m, 50m, 30m, 120m, 0m }, row(root + "1"));
            Assert.Equal(new[] { 0m, 100m, 30m, 50m, 0m, 120m }, row(root + "2"));
            Assert.Equal(new[] { 0m, 0m, 80m, 80m, 0m, 0m }, row(root));
            Assert.Equal("حساب تفصيلي", dt.Rows.Cast<DataRow>().Single(r => r[0].ToString() == root + "1")[9]);
        }

        [Fact]
        public void CurrentBalancesKeepOnlyTheDebitBalancesWhenAsked()
        {
            string root = Journal();
            // A guarantee cheque of 30 out of the cash account.
            Exec("INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, Doc, ChecqueType) VALUES (@p0, 0, 30, CAST('2026-03-02' AS date), 'EntT', 'شيك ضمان')", root + "1");
            var current = frmCurrentBalance.get_c_balance;
            current.search.chkSp.Checked = current.search.chkDate.Checked = current.search.chkSelectedCost.Checked = false;
            // Code = balance / guarantee cheques / balance after the cheques.
            Func<bool, string[]> balances = onlyDebit => new AccStatment().acc_table(root, DateTime.Today, DateTime.Today, "", "", "", "", "", "",
                "", DateTime.Today, "", "", "", "", "", "", "", "", "", "", false, onlyDebit, false, "", false, false, false, "")
                .Rows.Cast<DataRow>().Select(r => r[0] + "=" + string.Join("/", Enumerable.Range(2, 3).Select(c => Convert.ToDecimal(r[c]).ToString("0")))).ToArray();
            Assert.Equal(new[] { root + "1=90/0/90", root + "2=-120/0/-120" }, balances(false));
            Assert.Equal(new[] { root + "1=90/0/90" }, balances(true));
            // Guarantee cheques ticked: the balance leaves the cheque out, its column holds it.
            current.chkDaman.Checked = true;
            try { Assert.Equal(new[] { root + "1=120/-30/90", root + "2=-120/0/-120" }, balances(false)); }
            finally { current.chkDaman.Checked = false; }
        }
    

        // The cash account of Journal() gets lines in two currencies: 10 and 5 dollars in, 2 dollars
        // out, 7 euros in.
        static string CurrencyJournal()
        {
            string root = Journal();
            using (var con = new SqlConnection("Server=" + Settings.Default.server + ";Database=" + Settings.Default.DB +
                ";User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword))
            {
                con.Open();
                foreach (var l in new[] { new object[] { "دولار", 10m, 0m, "2026-01-05" }, new object[] { "دولار", 0m, 2m, "2026-02-10" },
                    new object[] { "دولار", 5m, 0m, "2026-03-01" }, new object[] { "يورو", 7m, 0m, "2026-03-01" } })
                    using (var cmd = new SqlCommand("INSERT INTO AccEntrace (AccID, Debit, Credit, DebitCurrency, CreditCurrency, CurrencyID, CurrenctEq, AccDate, Doc, Deteles) "
                        + "VALUES (@a, @d * 1.5, @c * 1.5, @d, @c, @n, 1.5, CAST(@t AS date), 'EntT', 'قيد بالعملة')", con))
                    {
                        cmd.Parameters.AddWithValue("@a", root + "1"); cmd.Parameters.AddWithValue("@n", l[0]);
                        cmd.Parameters.AddWithValue("@d", l[1]); cmd.Parameters.AddWithValue("@c", l[2]); cmd.Parameters.AddWithValue("@t", l[3]);
                        cmd.ExecuteNonQuery();
                    }
            }
            return root;
        }

        [Fact]
        public void CurrencyBalancesSumEachCurrencyApart()
        {
            string root = CurrencyJournal();
            // As frmAccMultiCuurncyBalance asks: no currency picked, so every currency.
            DataTable dt = new AccStatment().AccMultiCrnBalance(root, DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", DateTime.Today,
                "", "", "", "", "", "", "", "", "", "", false, false, false, false, "", false);
            Assert.Equal(new[] { "دولار:15:2:13", "يورو:7:0:7" }, dt.Rows.Cast<DataRow>()
                .Select(r => r[5] + ":" + Convert.ToDecimal(r[2]).ToString("0") + ":" + Convert.ToDecimal(r[3]).ToString("0") + ":" + Convert.ToDecimal(r[4]).ToString("0")));
            Assert.Single(new AccStatment().AccMultiCrnBalance(root, DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", DateTime.Today,
                "", "", "", "", "", "", "", "", "", "", false, false, false, false, "يورو", false).Rows);
        }

        [Fact]
        public void MultiCurrencyStatementRunsEachCurrencyOnFromItsBroughtForward()
        {
            string root = CurrencyJournal();
            var f = new frmAccStatementMultiCrn { stat = 0, AccID = root + "1", AccName = "الصندوق" };
            f.search.chkSp.Checked = true;
            f.search.DtpSpFrom.Value = new DateTime(2026, 2, 1);
            f.search.DtpSpTo.Value = new DateTime(2026, 12, 31);
            f.Show();
            var dt = (DataTable)f.dataGridView1.DataSource;
            Assert.Equal(new[] { "دولار:رصيد سابق:10", "دولار:قيد بالعملة:8", "دولار:قيد بالعملة:13", "يورو:قيد بالعملة:7" }, dt.Rows.Cast<DataRow>()
                .Select(r => r["العملة"] + ":" + r["البيان"] + ":" + Convert.ToDecimal(r["الرصيد"]).ToString("0")));
            f.Close();
        }
    }
}
