// The aggregate accounts table (frmAccAsmTable), driven through its grids and Save: two groups named,
// three accounts given them and read back by a new window; the aggregate trial balance
// (BL.AccStatment.acc_Mizan_Accembly) then sums the accounts' journal lines by group, one group kept
// by its row in the trial balance's group picker (frmAccGroup), and warns of none of them
// (chk_acc_asm_empty). Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Account.AccStatment;
using Xunit;

namespace ALTENIX.Tests
{
    public class AccAsmTableTests
    {
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        static frmAccAsmTable Open(string root)
        {
            var f = new frmAccAsmTable();
            f.Show();
            Application.DoEvents();
            f.txtAccID.Text = root;
            ((Button)typeof(frmAccAsmTable).GetField("btnSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
            return f;
        }

        [Fact]
        public void GroupsSetInTheTableAreSummedByTheAggregateTrialBalance()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            string root = "86" + new Random().Next(100000, 999999), g1 = "A" + root, g2 = "B" + root;
            Sql($"INSERT INTO AccountTree_tb (AccID, AccName, Type, AccRoot) VALUES ('{root}', 'تجميعي', 'حساب عام رئيسي', NULL), " +
                $"('{root}1', 'الصندوق', 'حساب تفصيلي', '{root}'), ('{root}2', 'البنك', 'حساب تفصيلي', '{root}'), ('{root}3', 'المبيعات', 'حساب تفصيلي', '{root}')");
            Sql($"INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate) VALUES ('{root}1', 100, 0, 'asm{root}', current_date), " +
                $"('{root}2', 50, 0, 'asm{root}', current_date), ('{root}3', 0, 150, 'asm{root}', current_date)");

            var f = Open(root);
            int free = f.dgvGroups.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].FormattedValue.ToString() == "").Index;
            f.dgvGroups.Rows[free].Cells[1].Value = g1;
            f.dgvGroups.Rows[free + 1].Cells[1].Value = g2;
            f.dgvAcc.Rows[0].Cells[2].Value = g1;
            f.dgvAcc.Rows[1].Cells[2].Value = g1;
            f.dgvAcc.Rows[2].Cells[2].Value = g2;
            ((Button)typeof(frmAccAsmTable).GetField("btnSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
            f.Close();

            f = Open(root);
            Assert.Equal(new[] { g1, g1, g2 }, f.dgvAcc.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].FormattedValue.ToString()));
            Assert.Equal(new[] { g1, g2 }, f.dgvGroups.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue.ToString()).Where(g => g.EndsWith(root)));
            f.Close();

            var mizan = frmAccMizanAssembly.get_c_balance;
            mizan.search.chkSp.Checked = mizan.search.chkDate.Checked = mizan.search.chkSelectedCost.Checked = false;
            Func<string, string[]> groups = g => new AccStatment().acc_Mizan_Accembly(root, DateTime.Today, DateTime.Today, "", "", "", "", "", "", "",
                DateTime.Today, "", "", "", "", "", "", "", "", "", "", g).Rows.Cast<DataRow>()
                .Select(r => r[1] + ":" + Convert.ToDecimal(r[4]).ToString("0") + ":" + Convert.ToDecimal(r[5]).ToString("0")).ToArray();
            Assert.Equal(new[] { g1 + ":150:0", g2 + ":0:150" }, groups(""));
            // The picker's row number is the group the trial balance keeps.
            var picker = new frmAccGroup();
            picker.Show();
            int pick = picker.dataGridView1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == g2).Index;
            picker.Close();
            Assert.Equal(new[] { g2 + ":0:150" }, groups(pick.ToString()));
            Assert.DoesNotContain(new AccStatment().chk_acc_asm_empty().Rows.Cast<DataRow>(), r => r[0].ToString().StartsWith(root));
            Sql($"DELETE FROM AccEntrace WHERE Doc = 'asm{root}'");
        }
    }
}
