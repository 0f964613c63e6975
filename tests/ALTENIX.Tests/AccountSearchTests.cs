// The account search (frmAccNameSearch) as it looks an account up while the user types: the
// program's records.Search_acc_name_table with the search options of its third tab, through the
// SQL Server stand-in and PostgreSQL. Needs scripts/db-up.sh first.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ALTENIX.BL;
using ALTENIX.Properties;
using Xunit;

namespace ALTENIX.Tests
{
    public class AccountSearchTests
    {
        [Fact]
        public void SearchFindsAnAccountByPartsOfItsNameOnlyInTheChosenFields()
        {
            string id = "77" + new Random().Next(100000, 999999);
            using (var con = new SqlConnection("Server=" + Settings.Default.server + ";Database=" + Settings.Default.DB +
                ";User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword))
            using (var cmd = new SqlCommand("INSERT INTO AccountTree_tb (AccID, AccName, Type, Tel) VALUES (@id, @name, 'حساب تفصيلي', '+962-5')", con))
            {
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@name", "شركة النور للتجارة " + id);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            records acc = new records();
            Func<DataTable, bool> found = t => t.Rows.Cast<DataRow>().Any(r => r[0].ToString() == id);

            // Name or code (the default option): two parts of the name, in another order.
            Assert.True(found(acc.Search_acc_name_table("للتج النور", false, false, false, true, false, false)));
            // Code only: the name no longer matches, part of the code does.
            Assert.False(found(acc.Search_acc_name_table("النور", true, false, false, false, false, false)));
            Assert.True(found(acc.Search_acc_name_table(id.Substring(0, 5), true, false, false, false, false, false)));
            // The phone is searched only when ticked.
            Assert.False(found(acc.Search_acc_name_table("962-5", false, true, false, false, false, false)));
            Assert.True(found(acc.Search_acc_name_table("962-5", false, true, true, false, false, false)));
        }
    }
}
