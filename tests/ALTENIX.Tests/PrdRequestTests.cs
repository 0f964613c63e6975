// The internal supply request (frmPrdRequist), driven through its own buttons: a request made with two
// item lines between two stores is saved, found again by moving back to it, edited and deleted; the first of
// two requests deleted, the other one shown.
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
    public class PrdRequestTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public PrdRequestTests()
        {
            timer.Tick += delegate
            {
                // The list is a copy, since answering or closing a dialog changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// A control by field name through reflection; an unknown name or wrong type throws.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// The click's handler runs at once, then DoEvents runs what it left queued.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// One scalar on its own connection, closed in the finally whatever happens.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ARequestWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('RQ-1', 'لوح', 'قطعة'), ('RQ-2', 'مسمار', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("30", 2, "طلبات اختبار", 1);
            new Gen().loadCard();

            var req = new frmPrdRequist();
            req.Show();
            // Five rounds of DoEvents let the messages queued while the form loads run before its
            // controls are read.
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(req, "DGV_voucher");

            // New gives the request its number in txtDoc, which keys every query below.
            Click(req, "btnNew");
            string doc = Get<TextBox>(req, "txtDoc").Text;
            // The source and target stores are kept as the buttons' text, 1 and 2.
            Get<Button>(req, "btnSrcStor").Text = "1";
            Get<Button>(req, "btnTrgStor").Text = "2";
            // Per line: item code in cell 1, unit in cell 3, quantity in cell 4.
            grid.Rows[0].Cells[1].Value = "RQ-1"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "3";
            grid.Rows[1].Cells[1].Value = "RQ-2"; grid.Rows[1].Cells[3].Value = "قطعة"; grid.Rows[1].Cells[4].Value = "50";
            Click(req, "btnSave");
            // Ordered by item, the saved lines read RQ-1 with 3 and RQ-2 with 50; ::int drops the
            // decimals so the string compares exactly.
            Assert.Equal("RQ-1 3,RQ-2 50", Sql($"SELECT string_agg(PrdID || ' ' || Qty1::int, ',' ORDER BY PrdID) FROM PrdRequestDetail_tb WHERE Doc = '{doc}'"));

            // A second request saved, then back to the first.
            Click(req, "btnNew");
            // The second New makes a request with a number of its own.
            Assert.NotEqual(doc, Get<TextBox>(req, "txtDoc").Text);
            Get<Button>(req, "btnSrcStor").Text = "1";
            Get<Button>(req, "btnTrgStor").Text = "2";
            grid.Rows[0].Cells[1].Value = "RQ-2"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "1";
            Click(req, "btnSave");
            // One step back from the second request lands on the first.
            Click(req, "btnBack");
            Assert.Equal(doc, Get<TextBox>(req, "txtDoc").Text);
            // The target store is read back into its button's text.
            Assert.Equal("2", Get<Button>(req, "btnTrgStor").Text);
            Assert.Equal("RQ-1", grid.Rows[0].Cells[1].Value.ToString());
            Assert.Equal("RQ-2", grid.Rows[1].Cells[1].Value.ToString());

            // Edited: the first line's quantity becomes 5.
            Click(req, "btnEdit");
            grid.Rows[0].Cells[4].Value = "5";
            Click(req, "btnSave");
            // Only the RQ-1 line is read; it now holds 5.
            Assert.Equal(5m, Convert.ToDecimal(Sql($"SELECT Qty1 FROM PrdRequestDetail_tb WHERE Doc = '{doc}' AND PrdID = 'RQ-1'")));

            Click(req, "btnDelete");
            // The delete marks the request in InRecycle; the row itself stays.
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM PrdRequest_tb WHERE Doc = '{doc}'"));
            req.Close();
        }

        [Fact]
        public void DeletingTheFirstOfTwoRequestsShowsTheOther()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('RQ-1', 'لوح', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("30", 3, "طلبات حذف", 1);
            new Gen().loadCard();

            var req = new frmPrdRequist();
            req.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(req, "DGV_voucher");
            var docs = new string[2];
            // Two one-line requests in book 3, each request's number kept in docs in the order
            // saved.
            for (int n = 0; n < 2; n++)
            {
                Click(req, "btnNew");
                docs[n] = Get<TextBox>(req, "txtDoc").Text;
                Get<Button>(req, "btnSrcStor").Text = "1";
                Get<Button>(req, "btnTrgStor").Text = "2";
                grid.Rows[0].Cells[1].Value = "RQ-1"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "1";
                Click(req, "btnSave");
            }
            // Back from the second request, still on screen after its save, to the first.
            Click(req, "btnBack");
            Assert.Equal(docs[0], Get<TextBox>(req, "txtDoc").Text);

            // The first request deleted: the book's other request is shown, ready to edit.
            Click(req, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM PrdRequest_tb WHERE Doc = '{docs[0]}'"));
            Assert.Equal(docs[1], Get<TextBox>(req, "txtDoc").Text);
            // The request shown after the delete can be edited at once.
            Assert.True(Get<Button>(req, "btnEdit").Enabled);
            req.Close();
        }
    }
}
