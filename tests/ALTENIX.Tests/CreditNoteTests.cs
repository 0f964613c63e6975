// The credit note (frmCreditNote), driven through its own buttons: a note with its tax is saved and
// posted, found again by moving back to it, edited and deleted; a group print whose range starts at a
// deleted note's number prints nothing and stays on the note shown.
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
    public class CreditNoteTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        string printFrom = "", printTo = "";
        public CreditNoteTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f.Visible && f is frmPrintAll all)
                    {
                        all.txtFrom.Text = printFrom; all.txtTo.Text = printTo;
                        ((Button)all.GetType().GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(all)).PerformClick();
                    }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        static void Click(Form f, string button) { ((Button)f.GetType().GetField(button).GetValue(f)).PerformClick(); Application.DoEvents(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ANoteWithItsTaxIsSavedPostedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cn1', 'عميل', 'حساب تفصيلي'), ('cn2', 'مسموحات المبيع', 'حساب تفصيلي'), ('cn3', 'ضريبة', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new CreditNote().create_new_Credit_note_book(1, "اشعارات دائنة", "1");
            new Gen().loadCard();
            var note = new frmCreditNote();
            note.Show();
            Application.DoEvents();
            note.txtDocName.Text = "CN"; note.txtTaxID.Text = "cn3"; note.txtTax.Text = "15";

            Click(note, "btnNew");
            string doc = note.txtDoc.Text;
            Assert.StartsWith("CN1/", doc);
            note.txtAccID.Text = "cn1"; note.txtAccID1.Text = "cn2"; note.txtAmount.Text = "100"; note.txtTaxAmunt.Text = "15";
            Click(note, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM CreditNot_tb WHERE Doc = '{doc}'"));
            Assert.Equal("cn1 0 115,cn2 100 0,cn3 15 0", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));

            Click(note, "btnNew");
            note.txtAccID.Text = "cn1"; note.txtAccID1.Text = "cn2"; note.txtAmount.Text = "50";
            Click(note, "btnSave");
            Click(note, "btnBack");
            Assert.Equal(doc, note.txtDoc.Text);
            Assert.Equal(100m, Convert.ToDecimal(note.txtAmount.Text));
            Assert.Equal(15m, Convert.ToDecimal(note.txtTaxAmunt.Text));

            // Edited (the posted note is unposted first, then posted again): the amount becomes 200.
            Click(note, "btnEdit");
            note.txtAmount.Text = "200"; note.txtTaxAmunt.Text = "30";
            Click(note, "btnSave");
            Assert.Equal(460m, Convert.ToDecimal(Sql($"SELECT sum(Debit + Credit) FROM AccEntrace WHERE Doc = '{doc}' AND coalesce(InRecycle, 'no') = 'no'")));

            Click(note, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM CreditNot_tb WHERE Doc = '{doc}'"));
            // The book no longer lists the deleted note, so browsing cannot step onto it.
            Assert.Equal(1, new CreditNote().get_last_Credit_not_no(1).Rows.Count);
            note.Close();
        }

        [Fact]
        public void GroupPrintFromTheNumberOfADeletedNoteStopsQuietly()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var acc = new CreditNote();
            acc.create_new_Credit_note_book(1, "اشعارات دائنة", "1");
            // Three notes (not posted) at the end of the book; the second of them is in the recycle bin.
            int no = Convert.ToInt32(acc.get_CreditNot_no(1).Rows[0][0]);
            var docs = new[] { "CN1/" + no, "CN1/" + (no + 1), "CN1/" + (no + 2) };
            for (int k = 0; k < 3; k++)
                acc.add_Credit_not_no(no + k, DateTime.Today, "", "غير مرحل", docs[k], 1, k == 1 ? "yes" : "no",
                    Convert.ToInt32(acc.get_last_Credit_no_ID("").Rows[0][0]), "اشعارات دائنة", "1");
            var note = new frmCreditNote();
            try
            {
                note.Show();
                Application.DoEvents();
                Assert.Equal(docs[2], note.txtDoc.Text);

                // The range starts at the deleted note's number, inside the book's first and last numbers.
                printFrom = (no + 1).ToString(); printTo = (no + 2).ToString();
                Click(note, "btnPrintGroup");
                Assert.Equal(1, frmPrintAll.get_printAll.select);
                Assert.Equal(docs[2], note.txtDoc.Text);
            }
            finally
            {
                Sql($"DELETE FROM CreditNot_tb WHERE Doc IN ('{docs[0]}', '{docs[1]}', '{docs[2]}')");
                note.Close();
            }
        }
    }
}
