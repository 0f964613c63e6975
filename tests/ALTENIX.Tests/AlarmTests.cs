// The post-dated cheque alarm: a pending cheque is listed once it falls due within the company's alarm
// days, and putting its alarm off takes it out until then; a collected cheque whose collection is undone (as
// frmChequeAlarm undoes it) is pending and listed again, and the undoing is recorded; at start the alarms
// panel (frmAlarm) shows in the main window counting a cheque falling due.
// Needs scripts/db-up.sh first (and an X display).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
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
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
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
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
            {
                c.Open();
                var cmd = new SqlCommand("SELECT count(*) FROM CanceledChic_tb WHERE Doc = @Doc", c);
                cmd.Parameters.AddWithValue("@Doc", doc);
                Assert.Equal(1L, Convert.ToInt64(cmd.ExecuteScalar()));
            }
        }

        [Fact]
        public void StartUpPanelCountsADueCheque()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            string doc = "CHP-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var main = frmMain.get_main;
            main.Show();
            if (frmAlarm.frm != null) frmAlarm.frm.Hide();   // the panel shown at start put away
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
            {
                c.Open();
                new SqlCommand("UPDATE Owner_tb SET ActiveChicqueAlarm = 'True', AlarmDay = '7'", c).ExecuteNonQuery();
                var cmd = new SqlCommand("INSERT INTO AccEntrace (Doc, AccID, Debit, ChequeNO, ChequeDate, IsChecque, chequeState, InRecycle) " +
                    "VALUES (@Doc, '1201', 300, '55120', @Due, 'yes', 'معلق', 'no')", c);
                cmd.Parameters.AddWithValue("@Doc", doc);
                cmd.Parameters.Add("@Due", SqlDbType.Date).Value = DateTime.Today.AddDays(3);
                cmd.ExecuteNonQuery();
            }
            // Messages closed; a dialog still open after 20 s closed.
            int ticks = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                ticks = Application.OpenForms.Cast<Form>().Any(f => f.Modal) ? ticks + 1 : 0;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && (f is frmOK || ticks > 200)) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
            try
            {
                // As the main window's Load does.
                typeof(frmMain).GetMethod("StartAlarm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                frmAlarm alarm = frmAlarm.frm;
                Assert.True(alarm.Visible);
                Assert.Same(main, alarm.MdiParent);
                DataTable due = new Gen().checque_alarm("7");
                Assert.Contains(due.Rows.Cast<DataRow>(), r => r["المستند"].ToString() == doc);
                Assert.Equal(due.Rows.Count.ToString(), alarm.lblchecCount.Text);
            }
            finally
            {
                timer.Stop();
                main.Hide();   // later tests' forms don't open inside it
                using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
                {
                    c.Open();
                    new SqlCommand("UPDATE Owner_tb SET ActiveChicqueAlarm = 'False'", c).ExecuteNonQuery();
                    var cmd = new SqlCommand("DELETE FROM AccEntrace WHERE Doc = @Doc", c);
                    cmd.Parameters.AddWithValue("@Doc", doc);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
