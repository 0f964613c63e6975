// The accounts table (frmAccountsList), driven through its own buttons: two accounts are listed,
// one is renamed in the grid and the table saved (BL.Tree.UpdateData: a bulk copy into a #temp
// table, then the join update); leaving a cell blanks days due that are no whole number. Needs
// scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Account;
using Xunit;

namespace ALTENIX.Tests
{
    public class AccountsTableTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public AccountsTableTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        static void Click(Form f, string button)
        {
            ((Button)f.GetType().GetField(button, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
            Application.DoEvents();
        }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AnAccountRenamedInTheTableIsSaved()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type, Closing) VALUES ('at1', 'صندوق', 'حساب تفصيلي', 1), " +
                "('at2', 'بنك', 'حساب تفصيلي', 1) ON CONFLICT (AccID) DO UPDATE SET AccName = EXCLUDED.AccName, AccEntCheck = false");
            Sql("DELETE FROM AccEntrace WHERE Doc = 'at-doc'");
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate) VALUES ('at1', 250, 0, 'at-doc', current_date)");
            frmMain.get_main.IsCenterMode = true;   // this copy is the centre, not a synchronised branch

            var list = frmAccountsList.get_c_balance;
            list.Show();
            Application.DoEvents();
            list.search.txtAccID.Text = "at1";
            list.search.txtAccID1.Text = "at2";
            Click(list, "button4");
            var grid = list.dataGridView1;
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("صندوق", grid.Rows[0].Cells[1].Value);
            Assert.Equal("الميزانية العمومية", grid.Rows[0].Cells[5].Value);
            Assert.Equal(250m, Convert.ToDecimal(grid.Rows[0].Cells[12].Value));

            Click(list, "btnEdit1");
            // Leaving a cell checks the row's days due (none here) and blanks them: the column must
            // take a blank (it threw, and Mono closed the program).
            grid.CurrentCell = grid[1, 0];
            grid.CurrentCell = grid[1, 1];
            Assert.Equal("", grid.Rows[0].Cells[19].FormattedValue);
            grid.Rows[1].Cells[1].Value = " بنك الاستثمار ";
            Click(list, "btnSave");
            Assert.Equal("بنك الاستثمار", Sql("SELECT AccName FROM AccountTree_tb WHERE AccID = 'at2'"));
            Assert.Equal("صندوق", Sql("SELECT AccName FROM AccountTree_tb WHERE AccID = 'at1'"));

            // Both ticked: the ticks are kept where the table reads them back (its column 21).
            Click(list, "btnChekAll");
            Assert.Equal(true, Sql("SELECT bool_and(AccEntCheck) FROM AccountTree_tb WHERE AccID IN ('at1', 'at2')"));
            list.Close();
        }

        [Fact]
        public void AnAccountWithEntriesIsNotMadeAMainAccount()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type, Closing) VALUES ('at3', 'مدينون', 'حساب تفصيلي', 1) " +
                "ON CONFLICT (AccID) DO UPDATE SET Type = EXCLUDED.Type");
            Sql("DELETE FROM AccEntrace WHERE Doc = 'at-doc3'");
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate) VALUES ('at3', 100, 0, 'at-doc3', current_date)");
            frmMain.get_main.IsCenterMode = true;

            var list = frmAccountsList.get_c_balance;
            list.Show();
            Application.DoEvents();
            list.search.txtAccID.Text = "at3";
            list.search.txtAccID1.Text = "at3";
            Click(list, "button4");
            var grid = list.dataGridView1;
            Assert.Equal("at3", grid.Rows[0].Cells[0].Value);
            Click(list, "btnEdit1");
            // The account type is column 3: an account with entries can't become a main account.
            grid.Rows[0].Cells[3].Value = "حساب عام رئيسي";
            Click(list, "btnSave");
            Assert.Equal("حساب تفصيلي", Sql("SELECT Type FROM AccountTree_tb WHERE AccID = 'at3'"));
            list.Close();
        }
    }
}
