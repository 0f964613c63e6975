// The sales return (frmSalesReturn), driven through its own buttons: a return made with two lines
// is saved and posted with the cost centre typed for it, found again by moving back to it (its cost centre
// with it), edited and deleted.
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
    public class SalesReturnTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public SalesReturnTests()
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

        static void Line(DataGridView grid, int row, string item, decimal qty, decimal price)
        {
            grid.Rows[row].Cells[1].Value = item;
            grid.Rows[row].Cells[3].Value = "قطعة";
            grid.Rows[row].Cells[4].Value = qty;
            grid.Rows[row].Cells[7].Value = price;
            grid.Rows[row].Cells[8].Value = qty * price;
        }

        [Fact]
        public void AReturnWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sr1', 'زبون', 'فرعي'), ('sr2', 'صندوق', 'فرعي'), ('sr3', 'مردودات المبيعات', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('srp1', 'مادة 1', 'قطعة'), ('srp2', 'مادة 2', 'قطعة') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Cost_tb(CostID, CostName, Type) VALUES ('srcc', 'فرع الشمال', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("9", 5, "مرتجعات اختبار", 1);
            new Gen().loadCard();   // the cards the program caches at login

            var ret = new frmSalesReturn();
            ret.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ret, "DGV_voucher");
            Get<TextBox>(ret, "txtCashID").Text = "sr2";
            Get<TextBox>(ret, "txtSalesID").Text = "sr3";

            Click(ret, "btnNew");
            string doc = ret.txtDoc.Text;
            ret.txtAccID.Text = "sr1";
            Get<ComboBox>(ret, "cmbPayWay").SelectedIndex = 1;   // on account
            Line(grid, 0, "srp1", 2, 10);
            Line(grid, 1, "srp2", 1, 30);
            // A cost centre typed by its code is kept when the box is left (an unknown one is cleared).
            Get<TextBox>(ret, "txtCostCenterID").Text = "srcc";
            ret.GetType().GetMethod("txtCostCenterID_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ret, new object[] { null, EventArgs.Empty });
            Assert.Equal("srcc", Get<TextBox>(ret, "txtCostCenterID").Text);
            Click(ret, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Sreturn_tb WHERE Doc = '{doc}'"));
            Assert.Equal("srp1 2 10,srp2 1 30", Sql($"SELECT string_agg(PrdID || ' ' || QtyIn1::int || ' ' || PriceIn1::int, ',' ORDER BY PrdID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NOT NULL"));
            // The customer is owed the return's total and the sales account gives it back.
            Assert.Equal("sr1 0 50,sr3 50 0", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND AccID IS NOT NULL AND Debit + Credit <> 0"));

            // A second return saved, then back to the first.
            Click(ret, "btnNew");
            Assert.NotEqual(doc, ret.txtDoc.Text);
            ret.txtAccID.Text = "sr1";
            Line(grid, 0, "srp2", 1, 5);
            Click(ret, "btnSave");
            Click(ret, "btnBack");
            Assert.Equal(doc, ret.txtDoc.Text);
            Assert.Equal("srcc", Get<TextBox>(ret, "txtCostCenterID").Text);
            Assert.Equal("فرع الشمال", Get<TextBox>(ret, "txtCostCenterName").Text);
            Assert.Equal("srp1", grid.Rows[0].Cells[1].Value);
            Assert.Equal("srp2", grid.Rows[1].Cells[1].Value);

            // Edited: the first line's quantity becomes 5 (the posted return is unposted first, then posted again).
            Click(ret, "btnEdit");
            Line(grid, 0, "srp1", 5, 10);
            Click(ret, "btnSave");
            Assert.Equal(5, Convert.ToInt32(Sql($"SELECT QtyIn1 FROM AccEntrace WHERE Doc = '{doc}' AND PrdID = 'srp1' AND InRecycle = 'no'")));
            Assert.Equal(80m, Convert.ToDecimal(Sql($"SELECT Credit FROM AccEntrace WHERE Doc = '{doc}' AND AccID = 'sr1'")));

            Click(ret, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Sreturn_tb WHERE Doc = '{doc}'"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no'"));

            // With the recycle bin emptied (this return for good, other tests' deleted lines held aside), renumbering
            // closes the gap it left: the book runs 1, 2, ... again, each return's lines with it.
            Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'; DELETE FROM Sreturn_tb WHERE Doc = '{doc}'; UPDATE AccEntrace SET InRecycle = 'held' WHERE InRecycle = 'yes'");
            foreach (var page in new[] { "tabPage3", "tabPage5" })   // the book's page of the settings
                ((TabControl)Get<TabPage>(ret, page).Parent).SelectedTab = Get<TabPage>(ret, page);
            try { Click(ret, "btnSort"); }
            finally { Sql("UPDATE AccEntrace SET InRecycle = 'yes' WHERE InRecycle = 'held'"); }
            Assert.Equal(true, Sql("SELECT min(VoucherNo) = 1 AND max(VoucherNo) = count(*) FROM Sreturn_tb WHERE BookNo = 5 AND InRecycle = 'no'"));
            Assert.Equal(0L, Sql("SELECT count(*) FROM Sreturn_tb h JOIN AccEntrace e ON e.Doc = h.Doc WHERE h.BookNo = 5 AND e.SreturnNo <> h.VoucherNo"));
            ret.Close();
        }

        // Closing a return that is being edited and answering no to leaving without saving keeps it open and
        // still being edited, so the next close asks again.
        [Fact]
        public void ClosingAReturnBeingEditedAndAnsweringNoKeepsItBeingEdited()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("9", 5, "مرتجعات اختبار", 1);
            new Gen().loadCard();
            var ret = new frmSalesReturn();
            ret.Show();
            Application.DoEvents();
            ret.edit = 1;
            timer.Stop();
            var no = new Timer { Interval = 100 };
            no.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnCancel.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            no.Start();
            try { ret.Close(); Application.DoEvents(); }
            finally { no.Stop(); timer.Start(); }
            Assert.False(ret.IsDisposed);
            Assert.Equal(1, ret.edit);
            ret.Close();   // answered yes this time
            Application.DoEvents();
            Assert.True(ret.IsDisposed);
        }

        // A line's value typed in column 8 while its quantity is 0 leaves the price as it is instead of
        // dividing by the zero quantity.
        [Fact]
        public void ValueTypedOnALineWithQuantityZeroLeavesThePrice()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('srp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("9", 5, "مرتجعات اختبار", 1);
            new Gen().loadCard();
            var ret = new frmSalesReturn();
            ret.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ret, "DGV_voucher");
            ret.edit = 1;
            Line(grid, 0, "srp1", 0, 10);
            grid.Rows[0].Cells[8].Value = 100;
            grid.CurrentCell = grid.Rows[0].Cells[8];
            ret.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ret, null);
            Assert.Equal(10m, Convert.ToDecimal(grid.Rows[0].Cells[7].FormattedValue.ToString()));
            ret.edit = 0;
            ret.Close();
        }

        // A new line of a product taxed on its margin, with its own rate of 5 while the general rate is 15:
        // the margin (here the whole value, the product having no purchase cost) is taken out of its tax at
        // the product's rate and taxed at it, 240 / 1.05 * 5% = 11.43, and tax 2 (10%) on the full value is
        // added to the line's tax, 24 + 11.43.
        [Fact]
        public void TheMarginOfANewLineIsTaxedAtTheProductsRate()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, TaxProfitmargin, prdTax) VALUES ('srpm', 'مادة هامش', 'قطعة', true, 5) ON CONFLICT DO NOTHING");
            new Gen().select_books("9", 5, "مرتجعات اختبار", 1);
            new Gen().loadCard();
            var ret = new frmSalesReturn();
            try
            {
                ret.Show();
                Application.DoEvents();
                var grid = Get<DataGridView>(ret, "DGV_voucher");
                void Set(string name, object value) => ret.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ret, value);
                Set("tax1Enable", true); Set("PorFix1", "نسبة مئوية"); Set("PercentValue1", "15"); Set("TaxType1", "");
                Set("tax2Enable", true); Set("PorFix2", "نسبة مئوية"); Set("PercentValue2", "10"); Set("TaxType2", "");
                ret.edit = 1;
                Line(grid, 0, "srpm", 2, 120);
                foreach (int c in new[] { 9, 10, 11, 20 }) grid.Rows[0].Cells[c].Value = DBNull.Value;   // a fresh line: no discount, tax or serial
                grid.CurrentCell = grid.Rows[0].Cells[4];
                ret.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ret, null);
                Assert.Equal(11.43m, Math.Round((decimal)ret.GetType().GetField("Tax1Amt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ret), 2));
                Assert.Equal(35.43m, Math.Round(Convert.ToDecimal(grid.Rows[0].Cells[11].FormattedValue.ToString()), 2));
            }
            finally
            {
                ret.edit = 0;
                ret.Close();
                Sql("DELETE FROM Product_tb WHERE ProductCode = 'srpm'");
                new Gen().loadCard();
            }
        }

        // A line whose discount is not a number stops its totals part-way: the line is named in a message.
        [Fact]
        public void ALineWhoseTotalsFailIsNamedInAMessage()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('srp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("9", 5, "مرتجعات اختبار", 1);
            new Gen().loadCard();
            var ret = new frmSalesReturn();
            ret.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ret, "DGV_voucher");
            ret.get_last_pruch_deteles();   // the lines of the return shown, blank ones for an empty book
            ret.edit = 1;
            grid.CurrentCell = grid.Rows[0].Cells[4];
            Line(grid, 0, "srp1", 2, 10);
            grid.Rows[0].Cells[9].Value = "x";
            frmOK ok = frmOK.get_Ok;
            ok.lblText.Text = "";
            ret.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ret, null);
            Assert.EndsWith("السطر رقم 1", ok.lblText.Text);
            ret.edit = 0;
            ret.Close();
        }

        // The tax is taken out of the price of an item the cached tax table lacks at the general rate:
        // 115 at 15% becomes 100.
        [Fact]
        public void TaxIsTakenOutOfThePriceOfAnItemTheTaxTableLacks()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("9", 5, "مرتجعات اختبار", 1);
            new Gen().loadCard();
            var ret = new frmSalesReturn();
            ret.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ret, "DGV_voucher");
            ret.get_last_pruch_deteles();   // the lines of the return shown, blank ones for an empty book
            ret.GetType().GetField("PercentValue1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ret, "15");
            ret.edit = 1;
            grid.CurrentCell = grid.Rows[0].Cells[7];
            Line(grid, 0, "SR-UNCACHED", 1, 115);
            ret.GetType().GetMethod("btnAmtIncTax_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ret, new object[] { null, EventArgs.Empty });
            Assert.Equal(100m, Convert.ToDecimal(grid.Rows[0].Cells[7].FormattedValue.ToString()));
            ret.edit = 0;
            ret.Close();
        }
    }
}
