// The stock-out order (frmStorOut), driven through its own buttons: an order taking two items out of a
// store against an account is saved, found again by moving back to it, edited and deleted.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    public class StockOutTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public StockOutTests()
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
        public void AnOrderWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('so1', 'مصروف مواد', 'فرعي'), ('so2', 'مخزون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('SO-1', 'لوح', 'قطعة'), ('SO-2', 'مسمار', 'قطعة') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Stor_tb(StorNo, StorName) VALUES ('1', '1'), ('2', '2') ON CONFLICT DO NOTHING");   // the stores the lines name
            new Gen().select_books("14", 2, "أوامر إخراج اختبار", 1);
            new Gen().loadCard();

            var ord = new frmStorOut();
            ord.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(ord, "DGV_voucher");

            Click(ord, "btnNew");
            string doc = Get<TextBox>(ord, "txtDoc").Text;
            Get<TextBox>(ord, "txtAccID").Text = "so1"; Get<TextBox>(ord, "txtAccID1").Text = "so2";
            Get<Button>(ord, "btnStorExport").Text = "1";
            grid.Rows[0].Cells[1].Value = "SO-1"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "3";
            grid.Rows[1].Cells[1].Value = "SO-2"; grid.Rows[1].Cells[3].Value = "قطعة"; grid.Rows[1].Cells[4].Value = "50";
            Click(ord, "btnSave");
            Assert.Equal("SO-1 3,SO-2 50", Sql($"SELECT string_agg(PrdID || ' ' || Qty1::int, ',' ORDER BY PrdID) FROM (SELECT PrdID, QtyOut1 AS Qty1 FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NOT NULL) l"));

            // A second request saved, then back to the first.
            Click(ord, "btnNew");
            Assert.NotEqual(doc, Get<TextBox>(ord, "txtDoc").Text);
            Get<TextBox>(ord, "txtAccID").Text = "so1"; Get<TextBox>(ord, "txtAccID1").Text = "so2";
            Get<Button>(ord, "btnStorExport").Text = "1";
            grid.Rows[0].Cells[1].Value = "SO-2"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "1";
            Click(ord, "btnSave");
            Click(ord, "btnBack");
            Assert.Equal(doc, Get<TextBox>(ord, "txtDoc").Text);
            Assert.Equal("so2", Get<TextBox>(ord, "txtAccID1").Text);
            Assert.Equal("SO-1", grid.Rows[0].Cells[1].Value.ToString());
            Assert.Equal("SO-2", grid.Rows[1].Cells[1].Value.ToString());

            // Edited: the first line's quantity becomes 5.
            Click(ord, "btnEdit");
            grid.Rows[0].Cells[4].Value = "5";
            Click(ord, "btnSave");
            Assert.Equal(5m, Convert.ToDecimal(Sql($"SELECT QtyOut1 FROM AccEntrace WHERE Doc = '{doc}' AND PrdID = 'SO-1'")));

            Click(ord, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM StorOut_tb WHERE Doc = '{doc}'"));
            ord.Close();
        }

        // A new order whose first line is SO-1, 3 pieces at 2.5; balance runs the form's call_balance.
        static frmStorOut NewOrderWithALine(out DataGridView grid, out Action balance)
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var ord = new frmStorOut();
            ord.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            grid = Get<DataGridView>(ord, "DGV_voucher");
            balance = () => ord.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ord, null);

            Click(ord, "btnNew");
            grid.Rows[0].Cells[1].Value = "SO-1"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "3"; grid.Rows[0].Cells[7].Value = "2.5";
            return ord;
        }

        // A line's total follows a changed quantity at once, in the subtotal too. Nothing is saved.
        [Fact]
        public void TheSubtotalFollowsAChangedQuantityAtOnce()
        {
            var ord = NewOrderWithALine(out DataGridView grid, out Action balance);
            balance();
            Assert.Equal(7.5m, Convert.ToDecimal(Get<Label>(ord, "txtSubTotal").Text));
            grid.Rows[0].Cells[4].Value = "4";
            balance();
            Assert.Equal(10m, Convert.ToDecimal(Get<Label>(ord, "txtSubTotal").Text));
            ord.Close();
        }

        // A total typed on a line of quantity 0 leaves the line's price as it was. Nothing is saved.
        [Fact]
        public void TheTotalTypedOnALineOfQuantityZeroLeavesItsPrice()
        {
            var ord = NewOrderWithALine(out DataGridView grid, out Action balance);
            grid.Rows[0].Cells[4].Value = "0"; grid.Rows[0].Cells[8].Value = "10";
            grid.CurrentCell = grid.Rows[0].Cells[8];
            balance();
            Assert.Equal(2.5m, Convert.ToDecimal(grid.Rows[0].Cells[7].Value.ToString()));
            ord.Close();
        }
    }
}
