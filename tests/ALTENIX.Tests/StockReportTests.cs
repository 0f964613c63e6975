// The stock reports: an item bought and sold is followed line by line with its running balance and
// cost (the item movement report, through BL.StockStatment as frmPrdAcion runs it), and its balance
// is shown per warehouse (the warehouse balances report, as frmMultyStorBalance runs it); sales of
// selected customers with each item's total and the customers' percentages. The
// documents' item lines are written as the purchase and sales invoices post them. Needs
// scripts/db-up.sh first.
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.BL;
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
    }
}
