// The purchase order (frmPurchesOrder), driven through its own buttons: an order of two items from a
// supplier is saved, found again by moving back to it, edited and deleted.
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
    public class PurchaseOrderTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public PurchaseOrderTests()
        {
            // A two-button confirmation is answered by pressing its OK button directly. A message
            // box is closed through BeginInvoke so its modal loop can return.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// Fields are looked up by name whether public or not. A misspelt name makes GetField
        /// return null, and GetValue then throws NullReferenceException.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// DoEvents after the click lets queued messages and timer ticks, such as confirmations,
        /// run before the test goes on.
        /// </summary>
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
            // ON CONFLICT DO NOTHING leaves rows from earlier runs in place, so the test can be
            // run again.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('po1', 'مورد', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('PO-1', 'لوح', 'قطعة'), ('PO-2', 'مسمار', 'قطعة') ON CONFLICT DO NOTHING");
            // The book the form numbers orders from is set up, and the cached cards are reloaded
            // so the form sees it.
            new Gen().select_books("20", 2, "طلبيات اختبار", 1);
            new Gen().loadCard();

            var ord = new frmPurchesOrder();
            ord.Show();
            // Several passes of the message loop let work the form posts while loading finish
            // before the buttons are used.
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(ord, "DGV_voucher");

            Click(ord, "btnNew");
            // The number is read right after New, which is what assigns it.
            string doc = Get<TextBox>(ord, "txtDoc").Text;
            Get<TextBox>(ord, "txtAccID").Text = "po1";
            // The store number is carried in this button's Text rather than in a text box.
            Get<Button>(ord, "btnStor").Text = "1";
            // Grid columns used here: 1 is the product code, 3 the unit, and 4 the quantity.
            grid.Rows[0].Cells[1].Value = "PO-1"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "3";
            grid.Rows[1].Cells[1].Value = "PO-2"; grid.Rows[1].Cells[3].Value = "قطعة"; grid.Rows[1].Cells[4].Value = "50";
            Click(ord, "btnSave");
            // string_agg ordered by product gives a fixed order, and ::int drops the quantities'
            // decimals.
            Assert.Equal("PO-1 3,PO-2 50", Sql($"SELECT string_agg(PrdID || ' ' || Qty1::int, ',' ORDER BY PrdID) FROM PurchasOrderDetail_tb WHERE Doc = '{doc}'"));

            // A second request saved, then back to the first.
            Click(ord, "btnNew");
            Assert.NotEqual(doc, Get<TextBox>(ord, "txtDoc").Text);
            Get<TextBox>(ord, "txtAccID").Text = "po1";
            Get<Button>(ord, "btnStor").Text = "1";
            grid.Rows[0].Cells[1].Value = "PO-2"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "1";
            Click(ord, "btnSave");
            // The second order is the latest one saved, so one step back lands on the first.
            Click(ord, "btnBack");
            Assert.Equal(doc, Get<TextBox>(ord, "txtDoc").Text);
            Assert.Equal("po1", Get<TextBox>(ord, "txtAccID").Text);
            Assert.Equal("PO-1", grid.Rows[0].Cells[1].Value.ToString());
            Assert.Equal("PO-2", grid.Rows[1].Cells[1].Value.ToString());

            // Edited: the first line's quantity becomes 5.
            Click(ord, "btnEdit");
            grid.Rows[0].Cells[4].Value = "5";
            Click(ord, "btnSave");
            // Only the edited line changes, from 3 to 5. PO-2's 50 is not checked here.
            Assert.Equal(5m, Convert.ToDecimal(Sql($"SELECT Qty1 FROM PurchasOrderDetail_tb WHERE Doc = '{doc}' AND PrdID = 'PO-1'")));

            Click(ord, "btnDelete");
            // Deleting marks the order as recycled rather than removing its row.
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM PurchasOrder_tb WHERE Doc = '{doc}'"));
            ord.Close();
        }

        // A price typed on a line shows in the subtotal as soon as the cell is left: 4 at 5 gives 20.
        [Fact]
        public void TheSubtotalShowsAPriceTypedOnALineAtOnce()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('po1', 'مورد', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('PO-1', 'لوح', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("20", 2, "طلبيات اختبار", 1);
            new Gen().loadCard();

            var ord = new frmPurchesOrder();
            ord.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(ord, "DGV_voucher");

            Click(ord, "btnNew");
            grid.Rows[0].Cells[1].Value = "PO-1"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "4";
            // The price cell in column 7 is made current so the end-edit handler treats it as the
            // cell just left.
            grid.CurrentCell = grid[7, 0];
            grid.Rows[0].Cells[7].Value = "5";
            // The grid's end of edit on the price cell, as leaving it raises.
            ord.GetType().GetMethod("dataGridView1_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ord, new object[] { grid, new DataGridViewCellEventArgs(7, 0) });
            // The subtotal is quantity 4 × price 5 = 20.
            Assert.Equal(20m, Convert.ToDecimal(Get<Label>(ord, "txtSubTotal").Text));
            ord.Close();
        }
    }
}
