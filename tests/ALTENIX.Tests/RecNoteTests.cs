// The receipt note (frmRecNote): notes of a book with their lines, shown by the form on opening (the
// last one) and found again by moving back to the first through its own button.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    public class RecNoteTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public RecNoteTests()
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
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void TheNotesOfABookAreShownWithTheirLinesAndFoundAgainByMovingBack()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('rec1', 'عميل', 'فرعي'), ('rec2', 'صندوق', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("5", 7, "قبض اختبار", 1);
            new Gen().loadCard();
            var acc = new RecNotVoucher();
            foreach (var n in new[] { 1, 2 })
            {
                string doc = "RN/7/" + n;
                acc.add_rec_not_no(n, DateTime.Today, "ملاحظة " + n, "غير مرحل", doc, 7, "no", 700 + n, "قبض اختبار", "1");
                acc.add_rec_not_deteles("rec1", 0, 100 * n, "قبض " + n, doc, DateTime.Today, "غير مرحل", n, 700 + n, "no", "", "", "rec2", "0", "", "", "1", "0", "0", "7");
                acc.add_rec_not_deteles("rec2", 100 * n, 0, "قبض " + n, doc, DateTime.Today, "غير مرحل", n, 700 + n, "no", "", "", "rec1", "0", "", "", "1", "0", "0", "7");
            }

            var rec = new frmRecNote();
            rec.Show();
            Application.DoEvents();
            Assert.Equal("RN/7/2", rec.txtDoc.Text);
            Assert.Equal("200", Convert.ToDecimal(rec.txtAmount.Text).ToString("0"));

            Get<Button>(rec, "btnfirstest").PerformClick();
            Application.DoEvents();
            Assert.Equal("RN/7/1", rec.txtDoc.Text);
            Assert.Equal("rec1", rec.txtAccID.Text);
            Assert.Equal("rec2", rec.txtAccID1.Text);
            Assert.Equal("قبض 1", rec.txtDeteles.Text);
            Assert.Equal("100", Convert.ToDecimal(rec.txtAmount.Text).ToString("0"));
            rec.Close();
        }

        [Fact]
        public void ANoteMadeWithItsButtonsIsSavedPostedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('rn1', 'عميل', 'حساب تفصيلي'), ('rn2', 'صندوق', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new Gen().select_books("5", 9, "قبض جديد", 1);
            new Gen().loadCard();
            var rec = new frmRecNote();
            rec.Show();
            Application.DoEvents();
            Get<TextBox>(rec, "txtDocName").Text = "RN";

            Click(rec, "btnNew");
            string doc = rec.txtDoc.Text;
            Assert.StartsWith("RN9/", doc);
            rec.txtAccID.Text = "rn1"; rec.txtAccID1.Text = "rn2"; rec.txtAmount.Text = "150"; rec.txtDeteles.Text = "قبض";
            Click(rec, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM RecNot_tb WHERE Doc = '{doc}'"));
            Assert.Equal("rn1 0 150,rn2 150 0", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));

            Click(rec, "btnNew");
            rec.txtAccID.Text = "rn1"; rec.txtAccID1.Text = "rn2"; rec.txtAmount.Text = "50";
            Click(rec, "btnSave");
            Click(rec, "btnBack");
            Assert.Equal(doc, rec.txtDoc.Text);
            Assert.Equal(150m, Convert.ToDecimal(rec.txtAmount.Text));

            // Edited (the posted note is unposted first, then posted again): the amount becomes 200.
            Click(rec, "btnEdit");
            rec.txtAmount.Text = "200";
            Click(rec, "btnSave");
            Assert.Equal(400m, Convert.ToDecimal(Sql($"SELECT sum(Debit + Credit) FROM AccEntrace WHERE Doc = '{doc}' AND coalesce(InRecycle, 'no') = 'no'")));

            Click(rec, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM RecNot_tb WHERE Doc = '{doc}'"));
            rec.Close();
        }
    }
}
