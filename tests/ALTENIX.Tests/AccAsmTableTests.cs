// The aggregate accounts table (frmAccAsmTable), driven through its grids and Save: two groups named,
// three accounts given them and read back by a new window; the aggregate trial balance
// (BL.AccStatment.acc_Mizan_Accembly) then sums the accounts' journal lines by group, one group kept
// by its row in the trial balance's group picker (frmAccGroup), and warns of none of them
// (chk_acc_asm_empty). From its menu item the trial balance's window shows each group's figures under
// their headers, their sums in its totals row, and a group's accounts on a double click.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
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
            Sql($"INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate, ChecqueType) VALUES ('{root}1', 100, 0, 'asm{root}', current_date, NULL), " +
                $"('{root}2', 50, 0, 'asm{root}', current_date, NULL), ('{root}3', 0, 150, 'asm{root}', current_date, NULL), " +
                $"('{root}2', 20, 0, 'asm{root}', current_date, 'شيك ضمان'), ('{root}3', 0, 20, 'asm{root}', current_date, NULL)");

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
                .Select(r => r[0] + ":" + Convert.ToDecimal(r[3]).ToString("0") + ":" + Convert.ToDecimal(r[4]).ToString("0")).ToArray();
            Assert.Equal(new[] { g1 + ":170:0", g2 + ":0:170" }, groups(""));
            // The picker's row number is the group the trial balance keeps.
            var picker = new frmAccGroup();
            picker.Show();
            int pick = picker.dataGridView1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == g2).Index;
            picker.Close();
            Assert.Equal(new[] { g2 + ":0:170" }, groups(pick.ToString()));
            Assert.DoesNotContain(new AccStatment().chk_acc_asm_empty().Rows.Cast<DataRow>(), r => r[0].ToString().StartsWith(root));

            // From the menu, with the guarantee cheques left out: 0 the group, 1-6 brought forward, movement
            // and balance without the cheque, 7 the cheque, as the window's headers, totals row and print read them.
            string details = null;
            var guard = new Timer { Interval = 200 };
            guard.Tick += delegate
            {
                foreach (Form w in Application.OpenForms.Cast<Form>().ToList())
                    if (w.Modal && w is frmMizanAsseblyDetels d)
                    {
                        details = string.Join(",", d.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue));
                        d.BeginInvoke((MethodInvoker)d.Close);
                    }
                    else if (w.Modal && w is frmOK) w.BeginInvoke((MethodInvoker)w.Close);
            };
            guard.Start();
            try
            {
                frmMain.get_main.Show();
                frmMain.get_main.toolStripMenuItem86.PerformClick();
                mizan.search.txtAccID.Text = root;
                mizan.chkDaman.Checked = true;
                typeof(frmAccMizanAssembly).GetMethod("button4_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mizan, new object[] { mizan, EventArgs.Empty });
                DataGridView grid = mizan.dataGridView1;
                Assert.Equal(new[] { "الحساب التجميعي", "مدين سابق", "دائن سابق", "حركة مدينة", "حركة دائنة", "رصيد مدين", "رصيد دائن", "رصيد شيكات الضمان" },
                    grid.Columns.Cast<DataGridViewColumn>().Take(8).Select(c => c.HeaderText));
                Assert.Equal(new[] { g1 + ":0:0:150:0:150:0:20", g2 + ":0:0:0:170:0:170:0" }, grid.Rows.Cast<DataGridViewRow>().Take(grid.Rows.Count - 1)
                    .Select(r => r.Cells[0].Value + string.Concat(Enumerable.Range(1, 7).Select(c => ":" + Convert.ToDecimal(r.Cells[c].Value).ToString("0")))));
                Assert.Equal(new[] { 0m, 0m, 150m, 170m, 150m, 170m, 20m }, Enumerable.Range(1, 7)
                    .Select(i => Convert.ToDecimal(typeof(frmAccMizanAssembly).GetField("amt" + i, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mizan))));
                grid.CurrentCell = grid[0, 0];
                typeof(frmAccMizanAssembly).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mizan, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                Assert.Equal(root + "1," + root + "2", details);
            }
            finally
            {
                guard.Stop();
                mizan.chkDaman.Checked = false;
                mizan.Close();
                frmMain.get_main.Hide();   // later tests' forms don't open inside it
                Sql($"DELETE FROM AccEntrace WHERE Doc = 'asm{root}'");
            }
        }
    }
}
