// The purchase return (frmPrushReturn), driven through its own buttons: a return made with two item
// lines is saved, found again by moving back to it, edited and deleted.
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
    public class PurchaseReturnTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public PurchaseReturnTests()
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
        public void AReturnWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pr1', 'مورد', 'فرعي'), ('prc', 'صندوق', 'فرعي'), ('prp', 'مرتجع مشتريات', 'فرعي'), ('prd', 'خصم', 'فرعي') ON CONFLICT DO NOTHING");
            // The book's posting accounts: cash, purchases, discount, rounding discount.
            string[] accounts = { "prc", "prp", "prd", "prd" };
            for (int i = 0; i < 4; i++) new records().update_acc_setting_in_voucher("Rprush", "4", accounts[i], i.ToString());
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('PR-1', 'برغي', 'قطعة'), ('PR-2', 'صامولة', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("10", 4, "مرتجعات اختبار", 1);
            new Gen().loadCard();

            var inv = new frmPrushReturn();
            inv.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");

            Click(inv, "btnNew");
            string doc = inv.txtDoc.Text;
            inv.txtAccID.Text = "pr1";
            Line(grid, 0, "PR-1", "4", "25");
            Line(grid, 1, "PR-2", "10", "2");
            Click(inv, "btnSave");
            // Saving both lines is expected to post the return at once, with no separate posting
            // step.
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Preturn_tb WHERE Doc = '{doc}'"));
            // The journal: the supplier owes the items' value back, credited to purchase returns.
            Assert.Equal("pr1 120 0,prp 0 120", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NULL AND Debit + Credit <> 0"));
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Preturn_tb WHERE Doc = '{doc}'"));
            // The journal: the supplier owes the items' value back, credited to purchase returns.
            Assert.Equal("pr1 120 0,prp 0 120", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NULL AND Debit + Credit <> 0"));
            Assert.Equal("PR-1 4 100,PR-2 10 20", Sql($"SELECT string_agg(PrdID || ' ' || QtyOut1::int || ' ' || Total1::int, ',' ORDER BY PrdID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NOT NULL"));

            // A second invoice saved, then back to the first.
            Click(inv, "btnNew");
            Assert.NotEqual(doc, inv.txtDoc.Text);
            inv.txtAccID.Text = "pr1";
            Line(grid, 0, "PR-2", "1", "3");
            Click(inv, "btnSave");
            Click(inv, "btnBack");
            Assert.Equal(doc, inv.txtDoc.Text);
            Assert.Equal("PR-1", grid.Rows[0].Cells[1].Value.ToString());
            Assert.Equal("PR-2", grid.Rows[1].Cells[1].Value.ToString());

            // Edited: the first line's quantity becomes 6.
            Click(inv, "btnEdit");
            grid.Rows[0].Cells[4].Value = "6";
            Click(inv, "btnSave");
            Assert.Equal(6m, Convert.ToDecimal(Sql($"SELECT QtyOut1 FROM AccEntrace WHERE Doc = '{doc}' AND PrdID = 'PR-1'")));

            Click(inv, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Preturn_tb WHERE Doc = '{doc}'"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no'"));
            inv.Close();
        }

        // A line whose discount is not a number stops its totals part-way: the line is named in a message.
        [Fact]
        public void ALineWhoseTotalsFailIsNamedInAMessage()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pr1', 'مورد', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('PR-1', 'برغي', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("10", 4, "مرتجعات اختبار", 1);

            var inv = new frmPrushReturn();
            inv.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            Click(inv, "btnNew");
            inv.txtAccID.Text = "pr1";
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            Line(grid, 0, "PR-1", "2", "5");
            grid.Rows[0].Cells[9].Value = "x";
            frmOK ok = frmOK.get_Ok;
            ok.lblText.Text = "";
            inv.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inv, null);
            Assert.EndsWith("السطر رقم 1", ok.lblText.Text);
            inv.Close();
        }
    }
}
