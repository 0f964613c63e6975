// The final accounts: purchases, a sale and an expense (MonthlyProfitTests.Documents); the profit is
// sales - purchases + closing stock - expenses, the closing stock valued by the costing method chosen
// (through BL.AccFinal as the final accounts' report runs it). Needs scripts/db-up.sh first.
using System;
using System.Data;
using System.Linq;
using ALTENIX.BL;
using ALTENIX.PL.Account.AccStatment;
using Xunit;

namespace ALTENIX.Tests
{
    public class FinalAccountsTests
    {
        static decimal NetProfit(AccFinal final, string method, string cc, DateTime end)
        {
            final.delete_acc_final_tb();
            final.get_balance_to_close1(end, cc);
            final.close_inentory_cost(method, end, false, cc);
            final.CloseBalanceFinal();
            return Convert.ToDecimal(final.Fill_final1("2", end, method, false, false, "", cc).Rows[0][3]);
        }

        [Fact]
        public void ProfitIsSalesLessPurchasesPlusClosingStockByTheCostingMethod()
        {
            string cc = "FA" + Guid.NewGuid().ToString("N").Substring(0, 8);
            MonthlyProfitTests.Documents(cc);
            frmFinalAcc.get_wizard.rdbSelectedDuty.Checked = true;
            AccFinal final = new AccFinal();
            DateTime end = new DateTime(2026, 12, 31);

            // Average: 6 left at 6.2 = 37.2; 40 - 62 + 37.2 - 2.
            Assert.Equal(13.2m, NetProfit(final, "1", cc, end));
            DataTable trading = final.Fill_final("3", end, "1", false, false, "", cc);
            Assert.Contains(trading.Rows.Cast<DataRow>(), r => r[3] != DBNull.Value && Convert.ToDecimal(r[3]) == 37.2m);
            // FIFO keeps the newest: 4 at 8 + 2 at 5 = 42; LIFO the oldest: 6 at 5 = 30.
            Assert.Equal(18m, NetProfit(final, "3", cc, end));
            Assert.Equal(6m, NetProfit(final, "4", cc, end));
            // The net profit reaches the balance sheet, which balances.
            DataTable sheet = final.Fill_final("1", end, "4", false, false, "", cc);
            decimal debit = 0, credit = 0;
            foreach (DataRow r in sheet.Rows)
            {
                if (r[2] != DBNull.Value) debit += Convert.ToDecimal(r[2]);
                if (r[3] != DBNull.Value) credit += Convert.ToDecimal(r[3]);
            }
            Assert.Equal(debit, credit);
        }
    }
}
