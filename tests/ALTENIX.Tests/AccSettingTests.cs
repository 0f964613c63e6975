// The accounts settings (frmAccSetting) through their own OK button: an account given to a setting, a final
// account renamed in the grid and chosen as the profit account are saved and shown again when the form reopens;
// an account that has no card is refused and its setting stays empty; the final accounts' button keeps the
// grid's key column hidden.
// Needs scripts/db-up.sh first and an X display.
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
    public class AccSettingTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public AccSettingTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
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

        [Fact]
        public void SettingsAreSavedAndShownAgain()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('as1', 'صندوق الإعدادات', 'فرعي') ON CONFLICT DO NOTHING");

            var frm = new frmAccSetting();
            frm.Show();
            Application.DoEvents();
            Get<TextBox>(frm, "txtAccID").Text = "as1";
            Get<TextBox>(frm, "txtAccID1").Text = "no-such-account";
            var grid = Get<DataGridView>(frm, "dataGridView1");
            var tabs = Get<TabControl>(frm, "tabControl1");
            tabs.SelectedTab = (TabPage)grid.Parent.Parent;   // the final accounts' page
            Application.DoEvents();
            grid.Rows[3].Cells[0].Value = "حساب ختامي رابع";
            grid.Rows[3].Cells[1].Value = "Fourth final";
            frm.cmbFinal.SelectedIndex = 2;
            string profit = frm.cmbFinal.Text;
            Get<Button>(frm, "btnOk").PerformClick();
            Application.DoEvents();

            Assert.Equal("as1", Sql("SELECT AccID FROM AccSetting_tb WHERE ID = '1'"));
            Assert.Equal(DBNull.Value, Sql("SELECT AccID FROM AccSetting_tb WHERE ID = '2'"));
            Assert.Equal("Fourth final", Sql("SELECT AccClosingEn FROM FinalAcc_tb WHERE AccID = 4"));

            // Opened again, the account, the grid's names and the profit account read back.
            var again = new frmAccSetting();
            again.Show();
            Application.DoEvents();
            Assert.Equal("as1", Get<TextBox>(again, "txtAccID").Text);
            var grid2 = Get<DataGridView>(again, "dataGridView1");
            Get<TabControl>(again, "tabControl1").SelectedTab = (TabPage)grid2.Parent.Parent;
            Application.DoEvents();
            Assert.Equal("Fourth final", grid2.Rows[3].Cells[1].FormattedValue);
            Assert.Equal(profit, new ALTENIX.BL.records().get_porfit_acc().Rows[0][0]);
            again.Close();
        }

        // The final accounts' button saves the grid and binds it again before opening the closing
        // order: the key column stays hidden and the columns unsortable, as the form opened them.
        [Fact]
        public void TheFinalAccountsButtonKeepsTheKeyColumnHidden()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var close = new Timer { Interval = 100 };
            close.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmFinal) f.BeginInvoke((MethodInvoker)f.Close);
            };
            var frm = new frmAccSetting();
            frm.Show();
            Application.DoEvents();
            close.Start();
            try { Get<Button>(frm, "btnFinalAcc").PerformClick(); }
            finally { close.Stop(); }
            var grid = Get<DataGridView>(frm, "dataGridView1");
            Assert.False(grid.Columns[2].Visible);
            Assert.Equal(DataGridViewColumnSortMode.NotSortable, grid.Columns[0].SortMode);
            frm.Close();
        }
    }
}
