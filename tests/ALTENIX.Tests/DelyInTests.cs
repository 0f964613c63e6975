// The material receipt note (frmDelyIn), driven through its own buttons: a note with two lines is
// saved; put on a posted supplier invoice it can be neither edited nor deleted; on an invoice not
// posted it is edited (and put back on that invoice when saved) and deleted (and taken off it).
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
    public class DelyInTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public DelyInTests()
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

        [Fact]
        public void ANoteIsEditedAndDeletedOnlyWhileItsSupplierInvoiceIsNotPosted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('di1', 'مورد مواد', 'حساب تفصيلي'), ('di2', 'مواد المشاريع', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('DI-1', 'اسمنت', 'كيس'), ('DI-2', 'رمل', 'متر') ON CONFLICT DO NOTHING");
            new Gen().select_books("11", 2, "سندات استلام اختبار", 1);
            new Gen().loadCard();

            var note = new frmDelyIn();
            note.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(note, "DGV_voucher");
            // Save waits for New or Edit: pressed on no note its worker died and left the wait window up.
            Assert.False(Get<Button>(note, "btnSave").Enabled);
            Click(note, "btnNew");
            string doc = Get<TextBox>(note, "txtDoc").Text;
            Get<TextBox>(note, "txtAccID").Text = "di1";
            grid.Rows[0].Cells[1].Value = "DI-1"; grid.Rows[0].Cells[3].Value = "كيس"; grid.Rows[0].Cells[4].Value = "20"; grid.Rows[0].Cells[7].Value = "5"; grid.Rows[0].Cells[10].Value = "di2";
            grid.Rows[1].Cells[1].Value = "DI-2"; grid.Rows[1].Cells[3].Value = "متر"; grid.Rows[1].Cells[4].Value = "3"; grid.Rows[1].Cells[7].Value = "40"; grid.Rows[1].Cells[10].Value = "di2";
            Click(note, "btnSave");
            Assert.Equal("DI-1 20,DI-2 3", Sql($"SELECT string_agg(PrdID || ' ' || Qty1::int, ',' ORDER BY PrdID) FROM DelyInDetail_tb WHERE Doc = '{doc}'"));

            // On a posted supplier invoice: neither edited nor deleted.
            Sql("DELETE FROM SupVocherDely_tb WHERE SupVocherNo = 9116; DELETE FROM SupVocher_tb WHERE SupVocherNo = 9116");
            Sql($"SELECT add_sup_dely_to_invoice(9116, 'inv9116', 'مرحل', '2026-03-01', 'di1'); SELECT update_dely_in_invoiced(9116, '{doc}')");
            Click(note, "btnEdit");
            Assert.Equal(0, note.edit);
            Click(note, "btnDelete");
            Assert.Equal("no", Sql($"SELECT InRecycle FROM DelyIn_tb WHERE Doc = '{doc}'"));

            // The invoice not posted: the note is edited, and saved it goes back on the invoice.
            Sql("UPDATE SupVocher_tb SET Post = 'غير مرحل' WHERE SupVocherNo = 9116");
            Click(note, "btnEdit");
            Assert.Equal(1, note.edit);
            grid.Rows[0].Cells[4].Value = "25";
            Click(note, "btnSave");
            Assert.Equal(25m, Convert.ToDecimal(Sql($"SELECT Qty1 FROM DelyInDetail_tb WHERE Doc = '{doc}' AND PrdID = 'DI-1'")));
            Assert.Equal(1L, Convert.ToInt64(Sql($"SELECT count(*) FROM SupVocherDely_tb WHERE SupVocherNo = 9116 AND Doc = '{doc}'")));

            // Deleted: to the recycle bin, and off the invoice.
            Click(note, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM DelyIn_tb WHERE Doc = '{doc}'"));
            Assert.Equal(0L, Convert.ToInt64(Sql($"SELECT count(*) FROM SupVocherDely_tb WHERE Doc = '{doc}'")));
            note.Close();
        }
    }
}
