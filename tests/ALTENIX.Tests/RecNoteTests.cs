// The receipt note (frmRecNote): notes of a book with their lines, shown by the form on opening (the
// last one) and found again by moving back to the first through its own button; a note linked to a sales
// invoice through its invoice button is that invoice's settlement (getSalesPaidDoc) and no other's.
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
        public void DeletingTheFirstNoteOfABookShowsTheNextOne()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('rec1', 'عميل', 'فرعي'), ('rec2', 'صندوق', 'فرعي') ON CONFLICT DO NOTHING");
            // Book 12 is used only by this test, so the finally below can clear it whole.
            new Gen().select_books("5", 12, "قبض حذف", 1);
            new Gen().loadCard();
            var acc = new RecNotVoucher();
            // Two notes RD/12/1 and RD/12/2 of 100 and 200, each with a line on rec1 and one on
            // rec2 naming the other as counter account.
            foreach (var n in new[] { 1, 2 })
            {
                string doc = "RD/12/" + n;
                acc.add_rec_not_no(n, DateTime.Today, "ملاحظة " + n, "غير مرحل", doc, 12, "no", 1200 + n, "قبض حذف", "1");
                acc.add_rec_not_deteles("rec1", 0, 100 * n, "قبض " + n, doc, DateTime.Today, "غير مرحل", n, 1200 + n, "no", "", "", "rec2", "0", "", "", "1", "0", "0", "12");
                acc.add_rec_not_deteles("rec2", 100 * n, 0, "قبض " + n, doc, DateTime.Today, "غير مرحل", n, 1200 + n, "no", "", "", "rec1", "0", "", "", "1", "0", "0", "12");
            }
            // The notes and their entries are removed in finally, so a failed assertion does not
            // leave book 12 filled for the next run.
            try
            {
                var rec = new frmRecNote();
                rec.Show();
                Application.DoEvents();
                // The form opens on the last note, so it is moved to the first before deleting.
                Click(rec, "btnfirstest");
                Assert.Equal("RD/12/1", rec.txtDoc.Text);

                Click(rec, "btnDelete");
                Assert.Equal("yes", Sql("SELECT InRecycle FROM RecNot_tb WHERE Doc = 'RD/12/1'"));
                // After the first note is deleted, the form moves on to the next note rather than
                // to an empty one, and Delete stays enabled for it.
                Assert.Equal("RD/12/2", rec.txtDoc.Text);
                Assert.True(Get<Button>(rec, "btnDelete").Enabled);
                rec.Close();
            }
            finally
            {
                // These are real deletes, unlike the recycle mark the form's Delete sets.
                Sql("DELETE FROM AccEntrace WHERE Doc LIKE 'RD/12/%'");
                Sql("DELETE FROM RecNot_tb WHERE BookNo = 12");
            }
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
            // On opening the form shows the book's last note, RN/7/2, whose amount is 100 × 2 =
            // 200.
            Assert.Equal("RN/7/2", rec.txtDoc.Text);
            Assert.Equal("200", Convert.ToDecimal(rec.txtAmount.Text).ToString("0"));

            // The button is pressed without the Click helper, so the message loop is pumped
            // separately.
            Get<Button>(rec, "btnfirstest").PerformClick();
            Application.DoEvents();
            Assert.Equal("RN/7/1", rec.txtDoc.Text);
            Assert.Equal("rec1", rec.txtAccID.Text);
            // The first account field holds the line on rec1 and the second its counter account
            // rec2.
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
            // The document name is the prefix new numbers start with, followed by the book number,
            // as the next assertion shows.
            Get<TextBox>(rec, "txtDocName").Text = "RN";

            Click(rec, "btnNew");
            string doc = rec.txtDoc.Text;
            Assert.StartsWith("RN9/", doc);
            rec.txtAccID.Text = "rn1"; rec.txtAccID1.Text = "rn2"; rec.txtAmount.Text = "150"; rec.txtDeteles.Text = "قبض";
            Click(rec, "btnSave");
            // Saving posts the note at once.
            Assert.Equal("مرحل", Sql($"SELECT Post FROM RecNot_tb WHERE Doc = '{doc}'"));
            // The receipt credits the client rn1 with 150 and debits the cash account rn2 with
            // 150.
            Assert.Equal("rn1 0 150,rn2 150 0", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));

            Click(rec, "btnNew");
            rec.txtAccID.Text = "rn1"; rec.txtAccID1.Text = "rn2"; rec.txtAmount.Text = "50";
            Click(rec, "btnSave");
            // The 50 note is the latest one saved, so one step back shows the 150 note again.
            Click(rec, "btnBack");
            Assert.Equal(doc, rec.txtDoc.Text);
            Assert.Equal(150m, Convert.ToDecimal(rec.txtAmount.Text));

            // Edited (the posted note is unposted first, then posted again): the amount becomes 200.
            Click(rec, "btnEdit");
            rec.txtAmount.Text = "200";
            Click(rec, "btnSave");
            // Only lines not in the recycle bin are counted, with a null mark taken as "no". The
            // reposted note gives 200 debit + 200 credit = 400.
            Assert.Equal(400m, Convert.ToDecimal(Sql($"SELECT sum(Debit + Credit) FROM AccEntrace WHERE Doc = '{doc}' AND coalesce(InRecycle, 'no') = 'no'")));

            Click(rec, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM RecNot_tb WHERE Doc = '{doc}'"));
            rec.Close();
        }

        [Fact]
        public void ANoteLinkedToAnInvoiceByItsButtonIsThatInvoicesSettlementOnly()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('rl1', 'عميل', 'حساب تفصيلي'), ('rl2', 'صندوق', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            // Two sales invoices of the same client in book 36: RL36/1 for 100 and RL36/2 for 70.
            Sql("INSERT INTO Sales_tb(ID, VoucherNo, VoucherDate, BookNo, Doc, AccID, GenTotal) VALUES (3601, 1, now(), 36, 'RL36/1', 'rl1', 100), (3602, 2, now(), 36, 'RL36/2', 'rl1', 70) ON CONFLICT DO NOTHING");
            new Gen().select_books("5", 11, "قبض ربط", 1);
            new Gen().loadCard();
            var rec = new frmRecNote();
            rec.Show();
            Application.DoEvents();
            Get<TextBox>(rec, "txtDocName").Text = "RL";
            Click(rec, "btnNew");
            string doc = rec.txtDoc.Text;
            rec.txtAccID.Text = "rl1"; rec.txtAccID1.Text = "rl2";

            // The invoice picker: invoice 1 ticked, then OK.
            timer.Tick += delegate
            {
                if (Application.OpenForms.OfType<frmSearchSalesInvToConnect>().FirstOrDefault(f => f.Modal && f.Visible) is frmSearchSalesInvToConnect p)
                {
                    // The first row's tick cell is made current before it is ticked, then the
                    // picker is confirmed with OK.
                    p.dataGridView1.CurrentCell = p.dataGridView1[0, 0];
                    p.dataGridView1[0, 0].Value = true;
                    Get<Button>(p, "btnOK").PerformClick();
                }
            };
            Click(rec, "btnLinkToInv");
            // Linking fills the amount from the ticked invoice's total of 100.
            Assert.Equal(100m, Convert.ToDecimal(rec.txtAmount.Text));
            // Only 50 of the invoice is settled by this note.
            rec.txtAmount.Text = "50";
            Click(rec, "btnSave");
            rec.Close();

            // The settlements are read before the note's journal lines are deleted below.
            var paid = new DocumentBrows().getSalesPaidDoc("RL36/1");
            Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");   // its operation number freed
            // Single requires exactly one settlement of RL36/1: this note, with 50. Column 1 is
            // the document and column 3 the amount.
            Assert.Equal(doc + " 50", paid.Rows.Cast<System.Data.DataRow>().Select(r => r[1] + " " + Convert.ToDecimal(r[3]).ToString("0")).Single());
            // The other invoice of the same client gets nothing from this note.
            Assert.Equal(0, new DocumentBrows().getSalesPaidDoc("RL36/2").Rows.Count);
        }
    }
}
