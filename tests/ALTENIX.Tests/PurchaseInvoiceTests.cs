// The purchase invoice (frmPruchVoucher), driven through its own buttons: an invoice made with two
// item lines is saved, found again by moving back to it, edited and deleted; additional costs raise
// its items' cost.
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
    public class PurchaseInvoiceTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public PurchaseInvoiceTests()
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

        static void Line(DataGridView grid, int row, string item, string qty, string price)
        {
            grid.Rows[row].Cells[1].Value = item; grid.Rows[row].Cells[3].Value = "قطعة";
            grid.Rows[row].Cells[4].Value = qty; grid.Rows[row].Cells[7].Value = price;
        }

        [Fact]
        public void AnInvoiceWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pv1', 'مورد', 'فرعي'), ('pvc', 'صندوق', 'فرعي'), ('pvp', 'مشتريات', 'فرعي'), ('pvd', 'خصم مكتسب', 'فرعي') ON CONFLICT DO NOTHING");
            // The book's posting accounts: cash, purchases, discount, rounding discount.
            string[] accounts = { "pvc", "pvp", "pvd", "pvd" };
            for (int i = 0; i < 4; i++) new records().update_acc_setting_in_voucher("prush", "3", accounts[i], i.ToString());
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('PV-1', 'برغي', 'قطعة'), ('PV-2', 'صامولة', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("4", 3, "مشتريات اختبار", 1);
            new Gen().loadCard();

            var inv = new frmPruchVoucher();
            inv.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");

            Click(inv, "btnNew");
            string doc = inv.txtDoc.Text;
            inv.txtAccID.Text = "pv1";
            Line(grid, 0, "PV-1", "4", "25");
            Line(grid, 1, "PV-2", "10", "2");
            Click(inv, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Pruch_tb WHERE Doc = '{doc}'"));
            // The journal: the items' value to purchases, the same owed to the supplier.
            Assert.Equal("pv1 0 120,pvp 120 0", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NULL AND Debit + Credit <> 0"));
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Pruch_tb WHERE Doc = '{doc}'"));
            // The journal: the items' value to purchases, the same owed to the supplier.
            Assert.Equal("pv1 0 120,pvp 120 0", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NULL AND Debit + Credit <> 0"));
            Assert.Equal("PV-1 4 100,PV-2 10 20", Sql($"SELECT string_agg(PrdID || ' ' || QtyIn1::int || ' ' || Total1::int, ',' ORDER BY PrdID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NOT NULL"));

            // A second invoice saved, then back to the first.
            Click(inv, "btnNew");
            Assert.NotEqual(doc, inv.txtDoc.Text);
            inv.txtAccID.Text = "pv1";
            Line(grid, 0, "PV-2", "1", "3");
            Click(inv, "btnSave");
            Click(inv, "btnBack");
            Assert.Equal(doc, inv.txtDoc.Text);
            Assert.Equal("PV-1", grid.Rows[0].Cells[1].Value.ToString());
            Assert.Equal("PV-2", grid.Rows[1].Cells[1].Value.ToString());

            // Edited: the first line's quantity becomes 6.
            Click(inv, "btnEdit");
            grid.Rows[0].Cells[4].Value = "6";
            Click(inv, "btnSave");
            Assert.Equal(6m, Convert.ToDecimal(Sql($"SELECT QtyIn1 FROM AccEntrace WHERE Doc = '{doc}' AND PrdID = 'PV-1'")));

            Click(inv, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Pruch_tb WHERE Doc = '{doc}'"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no'"));
            inv.Close();
        }

        // Additional costs of 26, freight paid in cash as their balanced entry, raise the cost of 10 at 5
        // and 5 at 20 by each line's share of the value (150).
        [Fact]
        public void AdditionalCostsRaiseTheItemsCostByTheirShareOfValue()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pv1', 'مورد', 'فرعي'), ('pvc', 'صندوق', 'فرعي'), ('pvp', 'مشتريات', 'فرعي'), ('pvd', 'خصم مكتسب', 'فرعي'), ('pvf', 'شحن', 'حساب تفصيلي'), ('pvk', 'صندوق الشحن', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            string[] accounts = { "pvc", "pvp", "pvd", "pvd" };
            for (int i = 0; i < 4; i++) new records().update_acc_setting_in_voucher("prush", "3", accounts[i], i.ToString());
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('PV-1', 'برغي', 'قطعة'), ('PV-2', 'صامولة', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("4", 3, "مشتريات اختبار", 1);
            new Gen().loadCard();

            var inv = new frmPruchVoucher();
            inv.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            var side = Get<DataGridView>(inv, "dataGridView1");

            Click(inv, "btnNew");
            string doc = inv.txtDoc.Text;
            inv.txtAccID.Text = "pv1";
            Line(grid, 0, "PV-1", "10", "5");
            Line(grid, 1, "PV-2", "5", "20");
            side.Rows[0].Cells[1].Value = "26"; side.Rows[0].Cells[3].Value = "pvf";
            side.Rows[1].Cells[2].Value = "26"; side.Rows[1].Cells[3].Value = "pvk";
            Click(inv, "btnSave");
            Assert.Equal("PV-1 5.8667,PV-2 23.4667", Sql($"SELECT string_agg(PrdID || ' ' || round(PriceCostSide, 4), ',' ORDER BY PrdID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NOT NULL"));
            Click(inv, "btnDelete");
            inv.Close();
        }

        // An additional cost of 10 dollars at 3.75 shows in the costs' debit total as soon as the cell is left.
        [Fact]
        public void TheAdditionalCostsTotalShowsARateTimesAmountAtOnce()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pv1', 'مورد', 'فرعي'), ('pvf', 'شحن', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new Gen().select_books("4", 3, "مشتريات اختبار", 1);
            new Gen().loadCard();

            var inv = new frmPruchVoucher();
            inv.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var side = Get<DataGridView>(inv, "dataGridView1");

            Click(inv, "btnNew");
            inv.txtAccID.Text = "pv1";
            side.CurrentCell = side[3, 0];
            side.Rows[0].Cells[3].Value = "pvf"; side.Rows[0].Cells[10].Value = "USD";
            side.Rows[0].Cells[11].Value = "3.75"; side.Rows[0].Cells[12].Value = "10";
            // The grid's end of edit, as leaving the cell raises.
            inv.GetType().GetMethod("dataGridView1_CellEndEdit_1", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inv, new object[] { side, new DataGridViewCellEventArgs(12, 0) });
            Assert.Equal(37.5m, Convert.ToDecimal(Get<Control>(inv, "txtDebitTotal1").Text));
            inv.Close();
        }

        // A quote typed into the additional costs' account column is cleared, as any unknown code, when the
        // cell is left.
        [Fact]
        public void AQuoteInTheAdditionalCostsAccountIsClearedAsAnUnknownCode()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("4", 3, "مشتريات اختبار", 1);
            new Gen().loadCard();

            var inv = new frmPruchVoucher();
            inv.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var side = Get<DataGridView>(inv, "dataGridView1");
            inv.get_last_pruch_deteles();   // the lines of the invoice shown, blank ones for an empty book
            inv.edit = 1;
            side.CurrentCell = side[3, 0];
            side.Rows[0].Cells[3].Value = "a'b";
            side.CurrentCell = side[5, 0];
            Assert.Equal("", side.Rows[0].Cells[3].FormattedValue.ToString());
            inv.edit = 0;
            inv.Close();
        }
    }
}
