// The post-dated cheque alarm: a pending cheque is listed once it falls due within the company's alarm
// days, and putting its alarm off takes it out until then; a collected cheque whose collection is undone (as
// frmChequeAlarm undoes it) is pending and listed again, and the undoing is recorded. Needs scripts/db-up.sh first.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ALTENIX.BL;
using Xunit;

namespace ALTENIX.Tests
{
    public class AlarmTests
    {
        [Fact]
        public void PendingChequeIsListedWhenDueWithinTheAlarmDaysUntilPutOff()
        {
            string doc = "CHI-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A cheque in (pending) due in 5 days, as the cheque documents write their cheque line.
            using (var c = new SqlConnection("Server=127.0.0.1,1433;Database=altenix;User Id=sa;Password=x;Connect Timeout=0;"))
            {
                c.Open();
                var cmd = new SqlCommand("INSERT INTO AccEntrace (Doc, AccID, Debit, ChequeNO, ChequeDate, IsChecque, chequeState, InRecycle) " +
                    "VALUES (@Doc, '1201', 500, '778812', @Due, 'yes', 'معلق', 'no')", c);
                cmd.Parameters.AddWithValue("@Doc", doc);
                cmd.Parameters.Add("@Due", SqlDbType.Date).Value = DateTime.Today.AddDays(5);
                cmd.ExecuteNonQuery();
            }
            var gen = new Gen();
            Func<string, bool> listed = days => gen.checque_alarm(days).Rows.Cast<DataRow>().Any(r => r["المستند"].ToString() == doc);

            Assert.False(listed("3"));
            Assert.True(listed("7"));
            gen.ExtendChkDate(DateTime.Today.AddDays(20), "اتصل العميل", doc);
            Assert.False(listed("7"));
            Assert.True(listed("30"));

            var rec = new records();
            rec.execute_cheq(doc, "حصّل", DateTime.Today);
            Assert.False(listed("30"));
            ALTENIX.Properties.Settings.Default.User = "admin";
            rec.cancel_cheq(doc, "معلق", "");
            Assert.True(listed("30"));
            using (var c = new SqlConnection("Server=127.0.0.1,1433;Database=altenix;User Id=sa;Password=x;Connect Timeout=0;"))
            {
                c.Open();
                var cmd = new SqlCommand("SELECT count(*) FROM CanceledChic_tb WHERE Doc = @Doc", c);
                cmd.Parameters.AddWithValue("@Doc", doc);
                Assert.Equal(1L, Convert.ToInt64(cmd.ExecuteScalar()));
            }
        }
    }
}
