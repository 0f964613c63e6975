// The stock reports: an item bought and sold is followed line by line with its running balance and
// cost (the item movement report, through BL.StockStatment as frmPrdAcion runs it), and its balance
// is shown per warehouse (the warehouse balances report, as frmMultyStorBalance runs it); sales of
// selected customers with each item's total and the customers' percentages. The
// documents' item lines are written as the purchase and sales invoices post them. The delivery notes'
// stock count and the customers' points movement run through their windows from their menu items.
// Needs scripts/db-up.sh first.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Account.AccStatment;
using ALTENIX.PL.StockStatment;
using Xunit;

namespace ALTENIX.Tests
{
    public class StockReportTests
    {
        static readonly DateTime Day = new DateTime(2026, 3, 1);

        // A purchase of 24 at 5 into store1 and 6 at 7 into store2, then a sale of 10 at 8 from store1,
        // of item code; the invoices' headers name the supplier and the customer.
        static void Documents(string code, string store1, string store2)
        {
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
            {
                c.Open();
                var cmd = new SqlCommand(
                    "INSERT INTO Product_tb (ProductCode, ProductName, Unit1) VALUES (@code, 'مادة تقرير', 'قطعة');" +
                    "INSERT INTO Stor_tb VALUES (@s1, @s1 || ' مستودع'), (@s2, @s2 || ' مستودع');" +
                    "INSERT INTO Pruch_tb (Doc, ID, VoucherNo, VoucherDate, AccID) VALUES ('P-' || @code, 1, 1, @d1, 'V1');" +
                    "INSERT INTO Sales_tb (Doc, ID, VoucherNo, VoucherDate, AccID) VALUES ('S-' || @code, 1, 1, @d2, 'C1');" +
                    "INSERT INTO AccEntrace (PrdID, Stor, QtyIn1, PriceIn1, AccDate, Doc, PruchNo, InRecycle) VALUES " +
                    "(@code, @s1, 24, 5, @d1, 'P-' || @code, 1, 'no'), (@code, @s2, 6, 7, @d1, 'P-' || @code, 1, 'no');" +
                    "INSERT INTO AccEntrace (PrdID, Stor, QtyOut1, PriceOut1, AccDate, Doc, SalesNo, InRecycle) VALUES " +
                    "(@code, @s1, 10, 8, @d2, 'S-' || @code, 1, 'no');", c);
                cmd.Parameters.AddWithValue("@code", code);
                cmd.Parameters.AddWithValue("@s1", store1);
                cmd.Parameters.AddWithValue("@s2", store2);
                cmd.Parameters.Add("@d1", SqlDbType.Date).Value = Day;
                cmd.Parameters.Add("@d2", SqlDbType.Date).Value = Day.AddDays(9);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void ItemMovementRunsTheBalanceAndCostLineByLine()
        {
            string code = "SR-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Documents(code, code + "a", code + "b");
            frmPrdAcion.get_prd_act.search.chkSp.Checked = true;
            DataTable dt = new StockStatment().ItemHistory("1", "", Day, Day.AddDays(30), "", "", "", "", code, "", "", Day,
                "", "", "", "", "", "", "", "", "", "", false);

            Assert.Equal(3, dt.Rows.Count);
            DataRow sale = dt.Rows[2];
            Assert.Equal("S-" + code, sale["المستند"]);
            Assert.Equal(10m, sale[3]);                        // out
            Assert.Equal(20m, sale[6]);                        // balance: 24 + 6 - 10
            Assert.Equal(5.4m, Convert.ToDecimal(sale[12]));   // average cost: (24 * 5 + 6 * 7) / 30
            Assert.Equal(54m, Convert.ToDecimal(sale[18]));    // value out at cost

            // A period starting after the purchase opens with the balance brought forward.
            dt = new StockStatment().ItemHistory("2", "", Day.AddDays(5), Day.AddDays(30), "", "", "", "", code, "", "", Day,
                "", "", "", "", "", "", "", "", "", "", false);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(30m, dt.Rows[0][6]);
            Assert.Equal(7m, Convert.ToDecimal(dt.Rows[1][12]));  // last purchase price
        }

        // The item movement window run for an item and then for one with no movements: the second run's
        // totals row shows no balance carried over from the first.
        [Fact]
        public void ItemMovementTotalsOfASearchWithNoMovementsCarryNothingOver()
        {
            string code = "SR-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Documents(code, code + "a", code + "b");
            var f = frmPrdAcion.get_prd_act;
            f.Show();
            Application.DoEvents();
            try
            {
                f.search.chkSp.Checked = true;
                f.search.DtpSpFrom.Value = Day;
                f.search.DtpSpTo.Value = Day.AddDays(30);
                f.search.txtPrdID.Text = code;
                MethodInfo reload = typeof(frmPrdAcion).GetMethod("btnRload_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo balance = typeof(frmPrdAcion).GetField("amt7", BindingFlags.NonPublic | BindingFlags.Instance);
                reload.Invoke(f, new object[] { f, EventArgs.Empty });
                Assert.Equal(20m, decimal.Parse((string)balance.GetValue(f)));   // 24 + 6 - 10

                f.search.txtPrdID.Text = code + "x";
                reload.Invoke(f, new object[] { f, EventArgs.Empty });
                Assert.Equal(1, f.dataGridView1.Rows.Count);                      // the totals row only
                Assert.Equal(0m, decimal.Parse((string)balance.GetValue(f)));
            }
            finally
            {
                f.search.txtPrdID.Text = "";
                f.Close();
            }
        }

        // Sales of selected customers (frmSpecCastSalesList) and their percentages: column 2 is each
        // item's sales to the customers of the list, in quantity or value, beside each customer's.
        [Fact]
        public void SalesOfSelectedCustomersTotalEachItemBesideEachCustomer()
        {
            string code = "SR-" + Guid.NewGuid().ToString("N").Substring(0, 8), c1 = code + "x", c2 = code + "y";
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
            {
                c.Open();
                var cmd = new SqlCommand(
                    "INSERT INTO Sales_tb (Doc, ID, VoucherNo, VoucherDate, AccID) VALUES ('S1-' || @code, 1, 1, @d, @c1), ('S2-' || @code, 2, 2, @d, @c2);" +
                    "INSERT INTO AccEntrace (PrdID, QtyOut1, PriceOut1, AccDate, Doc, SalesNo, InRecycle) VALUES " +
                    "(@code, 10, 8, @d, 'S1-' || @code, 1, 'no'), (@code, 5, 8, @d, 'S2-' || @code, 2, 'no');", c);
                cmd.Parameters.AddWithValue("@code", code);
                cmd.Parameters.AddWithValue("@c1", c1);
                cmd.Parameters.AddWithValue("@c2", c2);
                cmd.Parameters.Add("@d", SqlDbType.Date).Value = Day;
                cmd.ExecuteNonQuery();
            }
            var str = new StockStatment();
            str.EraseListInSalesReport(true, "0", false, "", "");
            str.AddCastListSalesReport(c1);
            str.AddCastListSalesReport(c2);

            DataTable dt = str.SpecCastSalesList("0", "", Day, Day, "", "", "", "", code, "", "", Day, "", "", "", "", "", "", "", "", "", "",
                true, "", "", "", "", "", false, false, false, false, false, false);
            Assert.Equal(code, dt.Rows[0][0]);
            Assert.Equal(15m, Convert.ToDecimal(dt.Rows[0][2]));     // 10 + 5
            Assert.Equal(10m, Convert.ToDecimal(dt.Rows[0][c1]));

            dt = str.SpecCastSalesListPercent("0", "", Day, Day, "", "", "", "", code, "", "", Day, "", "", "", "", "", "", "", "", "", "",
                false, "", "", "", "", "", false, false, false, false, false, false);
            Assert.Equal(120m, Convert.ToDecimal(dt.Rows[0][2]));    // 80 + 40
            Assert.Equal(66.67m, Convert.ToDecimal(dt.Rows[0][c1]));
        }

        [Fact]
        public void WarehouseBalancesGiveEachStoreItsColumnAndTotals()
        {
            string code = "SR-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Documents(code, code + "a", code + "b");
            frmMultyStorBalance.get_statment.search.chkSp.Checked = false;
            frmMultyStorBalance.get_statment.search.chkDate.Checked = false;
            DataTable dt = new StockStatment().MultyStorBalance("1", "", Day, Day, "", "", "", "", code, "", "", Day, "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", false, false, false, false, false, "");

            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(code, dt.Rows[0][0]);
            Assert.Equal(14m, dt.Rows[0][code + "a مستودع"]);
            Assert.Equal(6m, dt.Rows[0][code + "b مستودع"]);
            Assert.Equal("المجموع", dt.Rows[1][1]);
            Assert.Equal(20m, Convert.ToDecimal(dt.Rows[1][3]) + Convert.ToDecimal(dt.Rows[1][4]));
        }

        // The stock balance (frmInventoryBalance): 10 of item a bought at 3, 3.5 with its additional costs;
        // a production order issues 4 of a and makes 2 of b at 9 each; a transfer moves 3 of a between
        // stores. b is valued at its production cost, a's transfer comes in at a's cost, so each item's
        // value in less out is its balance value, and the total is the sum of the lines.
        [Fact]
        public void TheStockBalanceValuesProducedItemsAndTransfersAtCost()
        {
            string a = "IB" + Guid.NewGuid().ToString("N").Substring(0, 6), b = a + "b";
            a += "a";
            Sql($"INSERT INTO Product_tb (ProductCode, ProductName, Unit1) VALUES ('{a}', 'خشب', 'قطعة'), ('{b}', 'كرسي', 'قطعة');" +
                "INSERT INTO AccEntrace (PrdID, Stor, QtyIn1, PriceIn1, PriceCostSide, QtyOut1, PriceOut1, AccDate, Doc, PruchNo, ProdectionNo, STransferNo, IsTransfer, InRecycle) VALUES " +
                $"('{a}', '1', 10, 3, 3.5, 0, 0, '2026-03-01', 'P-{a}', 1, NULL, NULL, false, 'no'), ('{a}', '1', 0, 0, NULL, 4, 3.5, '2026-03-02', 'M-{a}', NULL, 1, NULL, false, 'no'), " +
                $"('{b}', '1', 2, 9, NULL, 0, 0, '2026-03-02', 'M-{a}', NULL, 1, NULL, false, 'no'), ('{a}', '1', 0, 0, NULL, 3, 0, '2026-03-03', 'T-{a}', NULL, NULL, 1, false, 'no'), " +
                $"('{a}', '2', 3, 0, NULL, 0, 0, '2026-03-03', 'T-{a}', NULL, NULL, 1, true, 'no')");
            frmInventoryBalance.get_statment.search.chkSp.Checked = false;
            frmInventoryBalance.get_statment.search.chkDate.Checked = false;
            DataTable dt = new StockStatment().Inventory_Balance("1", "", Day, Day, "", "", "", "", a, "", "", Day, "", "", b, "", "", "", "",
                "", "", "", "", "", "", "", false, false, false, false, false, true, "", false);

            Assert.Equal($"{a} 13 45.5 7 24.5 6 3.5 21,{b} 2 18 0 0 2 9 18, 15 63.5 7 24.5 8  39", string.Join(",", dt.Rows.Cast<DataRow>().Select(r =>
                $"{r[0]} {r[3]:0.##} {r[4]:0.##} {r[5]:0.##} {r[6]:0.##} {r[7]:0.##} {r[8]:0.##} {r[9]:0.##}")));
        }

        static void Sql(string text)
        {
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
            {
                c.Open();
                new SqlCommand(text, c).ExecuteNonQuery();
            }
        }

        // Runs a report window over the period from..to through its show button's handler and returns
        // its rows; its line of totals in totals.
        static DataTable Run(frmSearchReport f, DateTime from, DateTime to, out string totals)
        {
            f.search.chkSp.Checked = true;
            f.search.DtpSpFrom.Value = from;
            f.search.DtpSpTo.Value = to;
            typeof(frmSearchReport).GetMethod("btnReload_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
            totals = ((Label)typeof(frmSearchReport).GetField("lblAcc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text;
            return (DataTable)f.dataGridView1.DataSource;
        }

        // Two delivery notes of one customer in the period (the second's line of item a invoiced) and one
        // after it: each item's quantity, invoiced or not, and value; the note's own number narrows them.
        [Fact]
        public void TheDeliveryNotesStockCountSumsEachItemInvoicedOrNot()
        {
            string code = "DJ" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Sql($"INSERT INTO Product_tb (ProductCode, ProductName, Unit1) VALUES ('{code}a', 'مادة أ', 'قطعة'), ('{code}b', 'مادة ب', 'علبة');" +
                $"INSERT INTO Dely_tb (ID, VoucherNo, VoucherDate, BookNo, Doc, AccID, DelyNamber) VALUES (1, 1, '2026-05-03', 1, '{code}1', '{code}', '7'), " +
                $"(2, 2, '2026-05-20', 1, '{code}2', '{code}', '12'), (3, 3, '2026-06-02', 1, '{code}3', '{code}', '13');" +
                $"INSERT INTO DelyDetail_tb (Doc, PrdID, Qty1, Price, Invoiced) VALUES ('{code}1', '{code}a', 5, 10, false), ('{code}1', '{code}b', 2, 3, false), " +
                $"('{code}2', '{code}a', 3, 10, true), ('{code}3', '{code}a', 9, 10, false)");
            frmMain.get_main.جردسنداتالتسليمToolStripMenuItem.PerformClick();
            var count = frmDelyyOutJard.get_all_dely;
            Assert.Contains(count, frmMain.get_main.MdiChildren);
            count.search.txtAccID.Text = code;
            DataTable dt = Run(count, new DateTime(2026, 5, 1), new DateTime(2026, 5, 31), out string totals);
            Assert.Equal($"{code}a 8 3 5 80 2,{code}b 2 0 2 6 1", string.Join(",", dt.Rows.Cast<DataRow>().Select(r =>
                $"{r[0]} {r[3]:0.##} {r[4]:0.##} {r[5]:0.##} {r[6]:0.##} {r[7]}")));
            Assert.Contains("الكمية 10    المفوتر 3    غير المفوتر 7    القيمة 86.00", totals);

            count.txtSno1.Text = "8";   // own numbers from 8: the second note (12) only
            dt = Run(count, new DateTime(2026, 5, 1), new DateTime(2026, 5, 31), out totals);
            Assert.Equal($"{code}a 3", string.Join(",", dt.Rows.Cast<DataRow>().Select(r => $"{r[0]} {r[3]:0.##}")));
            count.Close();
        }

        // With the points on (a point for every 10), two posted invoices of one customer: 12 points earned
        // on 125, then 4 earned and 5 spent; unposting the first drops its points.
        [Fact]
        public void ThePointsMovementListsEachPostedInvoicesPointsAndTheBalance()
        {
            string code = "PT" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var sales = new Sales();
            sales.UpdatePointSystenOpt(true, "10", "0.5");
            Sql($"INSERT INTO AccountTree_tb (AccID, AccName, Type) VALUES ('{code}', 'عميل النقاط', 'حساب تفصيلي');" +
                $"INSERT INTO Sales_tb (ID, VoucherNo, VoucherDate, BookNo, Doc, AccID, GenTotal, PointDesc) VALUES " +
                $"(1, 1, '2026-04-02', 1, '{code}1', '{code}', 125, '0'), (2, 2, '2026-04-09', 1, '{code}2', '{code}', 40, '5')");
            sales.post_sales_no(code + "1", "مرحل");
            sales.post_sales_no(code + "2", "مرحل");
            frmMain.get_main.حركةالنقاطToolStripMenuItem.PerformClick();
            var points = frmPointHistory.get_all_dely;
            Assert.Contains(points, frmMain.get_main.MdiChildren);
            points.search.txtAccID.Text = code;
            DataTable dt = Run(points, new DateTime(2026, 4, 1), new DateTime(2026, 4, 30), out string totals);
            Assert.Equal($"{code}1 12 0 12,{code}2 4 5 11", string.Join(",", dt.Rows.Cast<DataRow>().Select(r => $"{r[1]} {r[4]} {r[5]} {r[6]}")));
            Assert.Contains("النقاط المكتسبة 16    النقاط المستخدمة 5    الصافي 11", totals);

            sales.post_sales_no(code + "1", "غير مرحل");
            dt = Run(points, new DateTime(2026, 4, 1), new DateTime(2026, 4, 30), out totals);
            Assert.Equal($"{code}2 4 5 -1", string.Join(",", dt.Rows.Cast<DataRow>().Select(r => $"{r[1]} {r[4]} {r[5]} {r[6]}")));
            sales.UpdatePointSystenOpt(false, "0", "0");
            points.Close();
        }
    }
}
