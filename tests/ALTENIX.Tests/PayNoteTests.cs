// The payment note (frmPayNot): notes of a book with their lines as its save writes them, shown by the
// form on opening (the last one) and found again by moving back through its own button.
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
    public class PayNoteTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public PayNoteTests()
        {
            timer.Tick += delegate
            {
                // The forms are copied to a list, since answering or closing a dialog changes
                // Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }
        /// <summary>
        /// The handler runs inside PerformClick; DoEvents then runs the closes and other messages
        /// it left queued.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// A control is found by field name, private ones included; an unknown name or wrong type
        /// throws.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// Returns the first column of the first row, or null for no row, and always closes the
        /// connection in the finally.
        /// </summary>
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
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pay1', 'مورد', 'فرعي'), ('pay2', 'صندوق', 'فرعي') ON CONFLICT DO NOTHING");
            // Each test here uses its own book number (8, 9, 12, 13), and its document names and
            // clean-up are keyed on that number.
            new Gen().select_books("6", 8, "صرف اختبار", 1);
            new Gen().loadCard();
            var acc = new PayNotVoucher();
            // Two notes, n = 1 and 2, each balanced: a debit of 100 × n on pay1 and a credit of
            // the same on pay2, so note 1 carries 100 and note 2 carries 200.
            foreach (var n in new[] { 1, 2 })
            {
                string doc = "PN/8/" + n, amt = (100 * n).ToString();
                acc.add_pay_not_no(n, DateTime.Today, "ملاحظة " + n, "غير مرحل", doc, 8, "no", 800 + n, "صرف اختبار", "1");
                // Each line also carries the other account of the pair (pay2 here, pay1 on the
                // next line) and its own amount as text.
                acc.add_pay_not_deteles("pay1", 100 * n, 0, "صرف " + n, doc, DateTime.Today, "غير مرحل", n, 800 + n, "NO", "", "", "pay2", "0", "", "", "1", amt, "0", "8");
                acc.add_pay_not_deteles("pay2", 0, 100 * n, "صرف " + n, doc, DateTime.Today, "غير مرحل", n, 800 + n, "NO", "", "", "pay1", "0", "", "", "1", "0", amt, "8");
            }

            var pay = new frmPayNot();
            pay.Show();
            Application.DoEvents();
            // On opening, the form shows the last note written, PN/8/2.
            Assert.Equal("PN/8/2", pay.txtDoc.Text);

            // After the click, DoEvents lets the reload finish before the fields are read.
            Get<Button>(pay, "btnBack").PerformClick();
            Application.DoEvents();
            Assert.Equal("PN/8/1", pay.txtDoc.Text);
            Assert.Equal("pay1", pay.txtAccID.Text);
            Assert.Equal("pay2", pay.txtAccID1.Text);
            Assert.Equal("صرف 1", pay.txtDeteles.Text);
            // 100 is the amount of note 1: 100 × n with n = 1.
            Assert.Equal(100m, Convert.ToDecimal(pay.txtAmount.Text));
            pay.Close();
        }

        [Fact]
        public void ANoteMadeWithNewIsSavedAndPosted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pn1', 'مورد', 'حساب تفصيلي'), ('pn2', 'صندوق', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new Gen().select_books("6", 9, "صرف جديد", 1);
            new Gen().loadCard();
            var pay = new frmPayNot();
            pay.Show();
            Application.DoEvents();
            // The document name is set before New, which builds the new number from it.
            Get<TextBox>(pay, "txtDocName").Text = "PN";

            Click(pay, "btnNew");
            string doc = pay.txtDoc.Text;
            // The document name PN with book 9 gives the prefix PN9/.
            Assert.StartsWith("PN9/", doc);
            pay.txtAccID.Text = "pn1"; pay.txtAccID1.Text = "pn2"; pay.txtAmount.Text = "150";
            Click(pay, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM PayNot_tb WHERE Doc = '{doc}'"));
            // Ordered by account, the saved note's journal reads pn1 debited 150 and pn2 credited
            // 150; the ::int casts drop the decimals so the string compares exactly.
            Assert.Equal("pn1 150 0,pn2 0 150", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));
            pay.Close();
        }

        [Fact]
        public void DeletingTheFirstNoteOfABookShowsTheNextOne()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pay1', 'مورد', 'فرعي'), ('pay2', 'صندوق', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("6", 12, "صرف حذف", 1);
            new Gen().loadCard();
            var acc = new PayNotVoucher();
            foreach (var n in new[] { 1, 2 })
            {
                string doc = "PD/12/" + n, amt = (100 * n).ToString();
                acc.add_pay_not_no(n, DateTime.Today, "ملاحظة " + n, "غير مرحل", doc, 12, "no", 1200 + n, "صرف حذف", "1");
                acc.add_pay_not_deteles("pay1", 100 * n, 0, "صرف " + n, doc, DateTime.Today, "غير مرحل", n, 1200 + n, "NO", "", "", "pay2", "0", "", "", "1", amt, "0", "12");
                acc.add_pay_not_deteles("pay2", 0, 100 * n, "صرف " + n, doc, DateTime.Today, "غير مرحل", n, 1200 + n, "NO", "", "", "pay1", "0", "", "", "1", "0", amt, "12");
            }
            // The finally removes this book's notes and journal lines even when an assertion
            // fails, so the next run adds PD/12/1 and PD/12/2 to an empty book.
            try
            {
                var pay = new frmPayNot();
                pay.Show();
                Application.DoEvents();
                // Moved to the first note, the one to be deleted.
                Click(pay, "btnfirstest");
                Assert.Equal("PD/12/1", pay.txtDoc.Text);

                Click(pay, "btnDelete");
                // The delete marks the note in InRecycle; the row itself stays.
                Assert.Equal("yes", Sql("SELECT InRecycle FROM PayNot_tb WHERE Doc = 'PD/12/1'"));
                Assert.Equal("PD/12/2", pay.txtDoc.Text);
                // The next note is left ready to be deleted too.
                Assert.True(Get<Button>(pay, "btnDelete").Enabled);
                pay.Close();
            }
            finally
            {
                Sql("DELETE FROM AccEntrace WHERE Doc LIKE 'PD/12/%'");
                Sql("DELETE FROM PayNot_tb WHERE BookNo = 12");
            }
        }

        [Fact]
        public void SavingANoteWithNoDocumentNameShowsTheMessageAndFreesTheForm()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pn1', 'مورد', 'حساب تفصيلي'), ('pn2', 'صندوق', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new Gen().select_books("6", 13, "صرف بلا اسم", 1);
            new Gen().loadCard();
            var pay = new frmPayNot();
            pay.Show();
            Application.DoEvents();
            Get<TextBox>(pay, "txtDocName").Text = "PX";
            Click(pay, "btnNew");
            string doc = pay.txtDoc.Text;
            try
            {
                // Emptied after New, so the number already made stays, but the save sees no
                // document name.
                Get<TextBox>(pay, "txtDocName").Text = "";
                pay.txtAccID.Text = "pn1"; pay.txtAccID1.Text = "pn2"; pay.txtAmount.Text = "150";
                // The "please wait" window must close by itself; after five seconds it is closed here
                // so that a form left waiting on it shows as a failure instead of a hang.
                string message = ""; bool stuck = false; int ticks = 0;
                // Added to the same timer after the constructor's handler, so it runs second on
                // each tick; the message box is still open then, because that handler only posts
                // its close, so its text can be read; the text is appended in case one box is seen
                // on more than one tick.
                EventHandler watch = delegate
                {
                    if (Application.OpenForms.OfType<frmOK>().FirstOrDefault(f => f.Modal) is frmOK o) message += o.lblText.Text;
                    // 50 ticks of 100 ms make the five seconds; closing the window lets btnSave
                    // return, so the test fails on stuck and does not hang.
                    if (frmLoading1.get_loading.Visible && ++ticks > 50) { stuck = true; frmLoading1.get_loading.Close(); }
                };
                timer.Tick += watch;
                Click(pay, "btnSave");
                // Removed right after the click, so no later tick runs it.
                timer.Tick -= watch;
                Assert.Contains("اسم المستند غير صالح", message);
                Assert.False(stuck);
                // Nothing reached the journal under the note's number.
                Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}'"));
                pay.Close();
            }
            finally
            {
                Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");
                Sql("DELETE FROM PayNot_tb WHERE BookNo = 13");
            }
        }
    }
}
