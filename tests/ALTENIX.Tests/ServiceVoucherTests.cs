// The service invoice (frmServiceVocher): a line whose totals fail part-way is named in a message.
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
    public class ServiceVoucherTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public ServiceVoucherTests()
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

        // A line whose discount is not a number stops its totals part-way: the line is named in a message.
        [Fact]
        public void ALineWhoseTotalsFailIsNamedInAMessage()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("15", 1, "خدمات اختبار", 1);
            new Gen().loadCard();
            var inv = new frmServiceVocher();
            inv.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            inv.get_last_pruch_deteles();   // the lines of the invoice shown, blank ones for an empty book
            inv.edit = 1;
            grid.CurrentCell = grid.Rows[0].Cells[2];
            grid.Rows[0].Cells[1].Value = "صيانة";
            grid.Rows[0].Cells[2].Value = "2";
            grid.Rows[0].Cells[3].Value = "5";
            grid.Rows[0].Cells[5].Value = "x";
            frmOK ok = frmOK.get_Ok;
            ok.lblText.Text = "";
            inv.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inv, null);
            Assert.EndsWith("السطر رقم 1", ok.lblText.Text);
            inv.edit = 0;
            inv.Close();
        }
    }
}
