// The cash journal (chash), driven through its own buttons: a journal with two lines against the cash
// account is saved, found again by moving back to it (with its book's name), edited; the book's last journal is deleted.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    public class CashJournalTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public CashJournalTests()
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

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AJournalWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ent1', 'صندوق', 'فرعي'), ('ent2', 'بنك', 'فرعي'), ('ent3', 'مصاريف', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("24", 6, "صندوق اختبار", 1);
            new cach().update_Cash_book_serial(6, "صندوق اختبار");   // named in the cash book dialog
            new Gen().loadCard();   // the cards the program caches at login

            var cash = new chash();
            cash.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(cash, "dataGridView1");
            var id = Get<TextBox>(cash, "txtLastCachID");

            Click(cash, "btnNew");
            string first = id.Text;
            Get<TextBox>(cash, "txtAccID").Text = "ent1";
            grid.Rows[0].Cells[1].Value = "100"; grid.Rows[0].Cells[3].Value = "ent2"; grid.Rows[0].Cells[5].Value = "قبض";
            grid.Rows[1].Cells[2].Value = "40"; grid.Rows[1].Cells[3].Value = "ent3";
            Click(cash, "btnSave");
            // Each line with its counter line on the cash account.
            Assert.Equal("ent1 0 100,ent1 40 0,ent2 100 0,ent3 0 40", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID, Debit) FROM AccEntrace WHERE chachID = {first}"));

            Click(cash, "btnNew");
            string second = id.Text;
            Get<TextBox>(cash, "txtAccID").Text = "ent1";
            grid.Rows[0].Cells[1].Value = "5"; grid.Rows[0].Cells[3].Value = "ent3";
            Click(cash, "btnSave");
            Click(cash, "btnBack");
            Assert.Equal(first, id.Text);
            Assert.Equal("ent2", grid.Rows[0].Cells[3].Value);
            Assert.Equal("دفتر :6 - صندوق اختبار", cash.txtBook.Text);

            Click(cash, "btnEdit");
            grid.Rows[0].Cells[1].Value = "70";
            Click(cash, "btnSave");
            Assert.Equal(220m, Convert.ToDecimal(Sql($"SELECT sum(Debit + Credit) FROM AccEntrace WHERE chachID = {first}")));

            // Only the book's last journal can be deleted.
            Click(cash, "btnNext");
            Assert.Equal(second, id.Text);
            Click(cash, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Cash_tb WHERE ID = {second}"));
            Assert.Equal("no", Sql($"SELECT InRecycle FROM Cash_tb WHERE ID = {first}"));
            cash.Close();
        }
    }
}
