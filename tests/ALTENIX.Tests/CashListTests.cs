// The cash journal list from its menu item (CashList): a cash journal saved through its own form is listed
// line by line by the list's reload (all_cash over the search options) and a line double-clicked opens the
// journal at its place in the main window's cash slot. Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.AllDocument;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test and calls Dispose after it. The constructor
    /// starts a timer that confirms frmTowBtn prompts and closes frmOK messages, and shows the main
    /// window. Dispose stops the timer, then closes the cash journal left in the main window's cash
    /// slot and every MDI child, so the next test starts without them.
    /// </summary>
    public class CashListTests : IDisposable
    {
        // The confirmations are answered yes, the messages and a loading dialog left over closed.
        readonly Timer timer = new Timer { Interval = 100 };
        public CashListTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
            ALTENIX.Properties.Settings.Default.User = "admin";
            frmMain.get_main.Show();
        }
        public void Dispose()
        {
            timer.Stop();
            // The slot is closed and then set to null, so a later test doesn't find this journal
            // there.
            if (frmMain.get_main.cash != null) { frmMain.get_main.cash.edit = 0; frmMain.get_main.cash.Close(); }
            frmMain.get_main.cash = null;
            foreach (Form f in frmMain.get_main.MdiChildren) f.Close();
            frmMain.get_main.Hide();   // later tests' forms don't open inside it
        }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// Calls a private handler that takes (object, EventArgs), passing the form as the sender.
        /// </summary>
        static void Invoke(Form f, string handler) =>
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AJournalSavedIsListedAndOpensFromItsLine()
        {
            // ON CONFLICT DO NOTHING lets reruns reuse the two accounts.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cj1', 'صندوق القائمة', 'حساب تفصيلي'), ('cj2', 'مصروف القائمة', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            // Book 7 is the book that the position count and the final assertion use.
            new Gen().select_books("24", 7, "صندوق القائمة", 1);
            new Gen().loadCard();
            var cash = new chash();
            cash.Show();
            Application.DoEvents();
            Get<Button>(cash, "btnNew").PerformClick();
            // The new journal's ID, read after New and used below to find its lines.
            string id = Get<TextBox>(cash, "txtLastCachID").Text;
            Get<TextBox>(cash, "txtAccID").Text = "cj1";
            var lines = Get<DataGridView>(cash, "dataGridView1");
            // Cell 2 takes the amount and cell 3 the account. The list later shows this 25 as a
            // credit on cj2's line.
            lines.Rows[0].Cells[2].Value = "25"; lines.Rows[0].Cells[3].Value = "cj2";
            Get<Button>(cash, "btnSave").PerformClick();
            cash.Close();
            // Counts the live journals of book 7 up to this ID, counting a NULL InRecycle as live.
            // With live IDs 3 and 5 before an ID of 9, the position is "3".
            string position = Sql($"SELECT count(*) FROM Cash_tb WHERE BookNo = 7 AND ID <= {id} AND coalesce(InRecycle, 'no') <> 'yes'").ToString();

            frmMain.get_main.toolStripMenuItem83.PerformClick();
            var list = frmAllCash.get_c_balance;
            Assert.Contains(list, frmMain.get_main.MdiChildren);
            Application.DoEvents();
            // The other filters are cleared so that only the account filter narrows the list.
            list.search.chkSp.Checked = list.search.chkDate.Checked = list.search.chkSelectedCost.Checked = false;
            list.search.txtAccID.Text = "cj2";
            Invoke(list, "button4_Click");
            var grid = list.dataGridView1;
            // The line's AccEntraceID is what the list shows in its ID column.
            string line = Sql($"SELECT AccEntraceID FROM AccEntrace WHERE chachID = {id} AND AccID = 'cj2'").ToString();
            DataRow listed = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single(r => r["ID"].ToString() == line);
            Assert.Equal(25m, Convert.ToDecimal(listed["دائن"]));

            int row = ((DataTable)grid.DataSource).Rows.IndexOf(listed);
            grid.CurrentCell = grid.Rows[row].Cells["اسم الحساب"];
            // OnCellDoubleClick is protected, so it is invoked through reflection with the current
            // cell's column and row. It raises CellDoubleClick as a real double-click would.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
            // Several message passes let the journal finish opening before it is read.
            for (int i = 0; i < 5; i++) Application.DoEvents();
            // The opened journal must sit at the position counted above, in book 7.
            Assert.Equal(position, frmMain.get_main.cash.txtPosition.Text);
            Assert.Equal("7", frmMain.get_main.cash.txtBookNo.Text);
        }
    }
}
