// Purchases, a sale and an expense written as journal lines with their item lines (as the invoices
// post them), all under one cost centre so a closing sees only them. The monthly net profit: each
// month is closed on its own (its opening stock the stock at its start), as frmMonthlyProfitAndLost
// runs BL.FinalAccCompare month by month. Needs scripts/db-up.sh first.
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.BL;
using Xunit;

namespace ALTENIX.Tests
{
    public class MonthlyProfitTests
    {
        internal static readonly DateTime Jan = new DateTime(2026, 1, 10), Feb = new DateTime(2026, 2, 5);

        // Bought 6 at 5 and 4 at 8 in January (62), sold 4 for 40 in February, rent 2 in February;
        // sales and purchases close into the trading account (3), rent into profit and loss (2), cash
        // into the balance sheet (1).
        internal static void Documents(string cc)
        {
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
            {
                c.Open();
                var cmd = new SqlCommand(
                    "INSERT INTO AccountTree_tb (AccID, AccName, Type, Closing) VALUES (@cc || 'C', 'صندوق', 'حساب تفصيلي', 1)," +
                    "(@cc || 'S', 'مبيعات', 'حساب تفصيلي', 3), (@cc || 'P', 'مشتريات', 'حساب تفصيلي', 3), (@cc || 'R', 'ايجار', 'حساب تفصيلي', 2);" +
                    "INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, PruchNo, CostID, InRecycle) VALUES " +
                    "(@cc || 'P', 62, 0, @d1, 1, @cc, 'no'), (@cc || 'C', 0, 62, @d1, 1, @cc, 'no');" +
                    "INSERT INTO AccEntrace (PrdID, QtyIn1, PriceIn1, AccDate, PruchNo, CostID, InRecycle) VALUES " +
                    "(@cc, 6, 5, @d1, 1, @cc, 'no'), (@cc, 4, 8, @d1, 1, @cc, 'no');" +
                    "INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, SalesNo, CostID, InRecycle) VALUES " +
                    "(@cc || 'C', 40, 0, @d2, 1, @cc, 'no'), (@cc || 'S', 0, 40, @d2, 1, @cc, 'no');" +
                    "INSERT INTO AccEntrace (PrdID, QtyOut1, PriceOut1, AccDate, SalesNo, CostID, InRecycle) VALUES (@cc, 4, 10, @d2, 1, @cc, 'no');" +
                    "INSERT INTO AccEntrace (AccID, Debit, Credit, AccDate, EntNo, CostID, InRecycle) VALUES " +
                    "(@cc || 'R', 2, 0, @d2, 1, @cc, 'no'), (@cc || 'C', 0, 2, @d2, 1, @cc, 'no');", c);
                cmd.Parameters.AddWithValue("@cc", cc);
                cmd.Parameters.Add("@d1", SqlDbType.Date).Value = Jan;
                cmd.Parameters.Add("@d2", SqlDbType.Date).Value = Feb;
                cmd.ExecuteNonQuery();
            }
        }

        static decimal Month(FinalAccCompare acc, DateTime first, DateTime last, string cc)
        {
            acc.delete_acc_final_tb();
            acc.get_balance_to_closeCompare(first.AddDays(-1), last, cc);
            acc.update_costingFinalCompare("1", first.AddDays(-1), last, cc);
            acc.close_inentory_costCompare("1", first.AddDays(-1), last, false, cc);
            acc.CloseBalanceFinalCompare();
            DataTable t = acc.MonthlyProfitAndLost("1", first.AddDays(-1), last, "1", false, false, "", cc);
            return Convert.ToDecimal(t.Rows[0][4]);
        }

        [Fact]
        public void EachMonthClosesWithItsOpeningAndClosingStock()
        {
            string cc = "MP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Documents(cc);
            FinalAccCompare acc = new FinalAccCompare();
            // January: 62 bought, 62 left in stock. February: opening 62, sales 40, closing 6 at 6.2, rent 2.
            Assert.Equal(0m, Month(acc, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), cc));
            Assert.Equal(13.2m, Month(acc, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), cc));
        }
    }
}
