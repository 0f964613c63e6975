// The monthly account movements from their menu item (Accounts › balances): the report's reload sums an
// account's debit movements by month, or its credit movements, or one month's alone. Needs scripts/db-up.sh
// first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Account.AccStatment;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// The report is opened through the main menu, so the form under test is the MDI child that the
    /// menu creates.
    /// </summary>
    public class MonthlyMovementsTests
    {
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        static DataRow Reload(frmMonthlyBalance f)
        {
            // Runs the reload handler directly, then takes the grid's bound table.
            f.GetType().GetMethod("button4_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
            // Single requires exactly one row for mm1; none or several throw.
            return ((DataTable)f.dataGridView1.DataSource).Rows.Cast<DataRow>().Single(r => r["رمز الحساب"].ToString() == "mm1");
        }

        [Fact]
        public void AnAccountsMovementsAreSummedByMonth()
        {
            // The old entries are deleted first, so a rerun starts clean. Debits are 100 + 50 =
            // 150 in month 1 and 30 in month 3; month 2 has only a credit of 20. By debit that
            // gives 150, 0, 30 and a total of 180.
            Sql(@"DELETE FROM AccEntrace WHERE Doc = 'MM-1';
INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('mm1', 'حساب الحركات الشهرية', 'حساب تفصيلي') ON CONFLICT DO NOTHING;
INSERT INTO AccEntrace(Doc, AccID, Debit, Credit, AccDate) VALUES ('MM-1', 'mm1', 100, 0, '2026-01-05'), ('MM-1', 'mm1', 50, 0, '2026-01-20'),
    ('MM-1', 'mm1', 0, 20, '2026-02-03'), ('MM-1', 'mm1', 30, 0, '2026-03-09')");
            ALTENIX.Properties.Settings.Default.User = "admin";
            var main = frmMain.get_main;
            try
            {
                main.Show();
                // The menu item is found by its text among toolStripMenuItem9's items.
                main.toolStripMenuItem9.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "حركات الحسابات الشهرية").PerformClick();
                // get_statment returns the shared report form the menu item opened.
                var f = frmMonthlyBalance.get_statment;
                Assert.Contains(f, main.MdiChildren);
                Application.DoEvents();
                // The other filters are switched off so only the account code limits the rows.
                f.search.chkSp.Checked = f.search.chkDate.Checked = f.search.chkSelectedCost.Checked = false;
                f.search.txtAccID.Text = "mm1";
                DataRow r = Reload(f);
                // Month 2 comes out as 0, not empty. A DBNull cell is written as an empty string,
                // so a missing month would show as ",,".
                Assert.Equal("150,0,30,180", string.Join(",", new[] { "1", "2", "3", "المجموع" }.Select(c => r[c] == DBNull.Value ? "" : Convert.ToDecimal(r[c]).ToString("0"))));

                ((RadioButton)f.GetType().GetField("rdbCredit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Checked = true;
                r = Reload(f);
                // By credit, the single February entry of 20 shows in month 2.
                Assert.Equal(20m, Convert.ToDecimal(r["2"]));

                // The month the options give: that month's movements alone.
                ((RadioButton)f.GetType().GetField("rdbDebit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Checked = true;
                // With month 3 set, months 1 and 2 are DBNull, and the total is that month's 30.
                f.search.txtMonth.Text = "3";
                r = Reload(f);
                Assert.Equal(",,30,30", string.Join(",", new[] { "1", "2", "3", "المجموع" }.Select(c => r[c] == DBNull.Value ? "" : Convert.ToDecimal(r[c]).ToString("0"))));
                // The month is cleared so the shared form does not keep it.
                f.search.txtMonth.Text = "";
                f.Close();
            }
            finally
            {
                // The main form is shared with other test classes, so it is hidden even after a
                // failure.
                main.Hide();   // later tests' forms don't open inside it
                Sql("DELETE FROM AccEntrace WHERE Doc = 'MM-1'");
            }
        }
    }
}
