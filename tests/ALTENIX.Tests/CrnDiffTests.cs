// The exchange-difference settlement (frmCrnDiffProcess): an account holding dollars booked at an old
// rate gets the difference to today's rate in a journal entry against the settlement account, and a
// second settlement finds nothing left to settle.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Account;
using Xunit;

namespace ALTENIX.Tests
{
    public class CrnDiffTests : IDisposable
    {
        // The messages are closed on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public CrnDiffTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        // The entry the process opens in the main window is closed: left in the hidden main window, it would come up
        // (maximized, and failing in Mono's MDI code) when a later test shows that window.
        public void Dispose() { timer.Stop(); var ent = frmMain.get_main.EntVoucher; if (ent != null) { ent.edit = 0; ent.Close(); } }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void TheDifferenceToTodaysRateIsEnteredOnce()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cd1', 'بنك بالدولار', 'حساب تفصيلي'), ('cd2', 'فروقات عملة', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM AccEntrace WHERE AccID IN ('cd1', 'cd2'); DELETE FROM CrnDiffProcess_tb WHERE AccID IN ('cd1', 'cd2'); DELETE FROM Currency_tb WHERE Arabic1CurrencyName = 'دولار اختبار'");
            Sql("INSERT INTO Currency_tb(Arabic1CurrencyName, CurrenctEq) VALUES ('دولار اختبار', 4)");
            // 100 dollars booked at 3.
            Sql("INSERT INTO AccEntrace(AccID, Debit, Credit, Doc, post, InRecycle, CurrencyID, DebitCurrency, CreditCurrency, CurrenctEq) VALUES ('cd1', 300, 0, 'CD/1', 'مرحل', 'no', 'دولار اختبار', 100, 0, 3)");

            var frm = new frmCrnDiffProcess();
            frm.Show();
            Application.DoEvents();
            foreach (var (name, value) in new[] { ("BookNo", "6"), ("StartNo", "1"), ("DocName", "CD"), ("BookName", "تسويات") })
                typeof(frmCrnDiffProcess).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, value);
            frm.txtBookNo.Text = "6";
            frm.txtAccID.Text = "cd2";
            ((Button)typeof(frmCrnDiffProcess).GetField("btnGenerateEntry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
            Application.DoEvents();

            string doc = (string)Sql("SELECT Doc FROM CrnDiffProcess_tb WHERE AccID = 'cd1' ORDER BY ID DESC LIMIT 1");
            Assert.Equal("cd1 100 0,cd2 0 100", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));
            Assert.Equal(0, new crnSetup().DeffCrnProcess("cd2", "", "").Select("[رقم الحساب] = 'cd1'").Length);
        }
    }
}
