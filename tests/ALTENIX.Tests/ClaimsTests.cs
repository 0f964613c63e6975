// Sales claims (frmClaims), driven through its own buttons: a claim of 10 % on two sales invoices picked
// from the invoice search is saved, found again by moving back to it, edited and deleted. Needs
// scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.ClaimsFolder;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Runs frmClaims end to end against the database: a customer and two sales invoices are
    /// seeded, a claim is built on them, and its detail lines are checked through SQL after each
    /// save, edit and delete. A WinForms timer started in the constructor answers the modal dialogs
    /// that the buttons raise, so each click goes through Click, which pumps messages afterwards.
    /// The form's non-public controls are reached by field name through Get.
    /// </summary>
    public class ClaimsTests : IDisposable
    {
        // The confirmations are answered yes, the messages closed, and the invoice search takes every invoice listed.
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// The timer ticks only while this thread pumps messages, that is inside a modal dialog's
        /// own loop or an Application.DoEvents call, which is exactly when a click's dialogs are
        /// open.
        /// </summary>
        public ClaimsTests()
        {
            timer.Tick += delegate
            {
                // OpenForms is copied first because closing forms would change the live collection
                // under the loop; in the invoice search only rows whose document starts with SVC9/
                // stay selected, so the claim takes exactly this test's two invoices, and the row
                // count guard waits for the grid to be filled.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f is FrmGetSalesInvClaims s && s.dataGridView1.Rows.Count > 0) { s.dataGridView1.ClearSelection(); foreach (DataGridViewRow r in s.dataGridView1.Rows) r.Selected = r.Cells[2].Value.ToString().StartsWith("SVC9/"); s.btnOK.PerformClick(); }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// Reads a designer field by name, public or not; an unknown name makes GetField return
        /// null, so GetValue throws.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// DoEvents after the click lets the closes queued with BeginInvoke run before the test
        /// reads the form.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// Returns the first column of the first row on a fresh connection, which is closed even
        /// when the command throws.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AClaimOnTwoInvoicesIsSavedFoundEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // ON CONFLICT DO NOTHING keeps a rerun from failing on rows an earlier run left.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cl1', 'عميل مطالبة', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Sales_tb(ID, VoucherNo, VoucherDate, BookNo, Doc, AccID, GenTotal, Remarks) VALUES (901, 1, now(), 9, 'SVC9/1', 'cl1', 1000, 'أولى'), (902, 2, now(), 9, 'SVC9/2', 'cl1', 500, 'ثانية') ON CONFLICT DO NOTHING");
            new Gen().select_books("17", 4, "مطالبات", 1);
            new Gen().loadCard();

            var clm = new frmClaims();
            clm.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(clm, "dataGridView1");

            Click(clm, "btnNew");
            string doc = Get<TextBox>(clm, "txtDoc").Text;
            Get<TextBox>(clm, "txtAccID").Text = "cl1";
            Get<TextBox>(clm, "txtValue").Text = "10";
            // 10 read as a percent: 10 % of 1000 is 100 and of 500 is 50, as the first assertion
            // expects.
            Get<RadioButton>(clm, "rdbPercent").Checked = true;
            Click(clm, "btnAddInvGrp");
            Click(clm, "btnSave");
            // string_agg orders the lines by invoice document, so the expected text does not
            // depend on row order.
            Assert.Equal("SVC9/1 100,SVC9/2 50", Sql($"SELECT string_agg(d.Doc || ' ' || d.GenAmount::int, ',' ORDER BY d.Doc) FROM ClaimDetail_tb d JOIN Claim_tb h ON h.ID = d.ClaimID WHERE h.Doc = '{doc}'"));

            // A second claim saved, then back to the first.
            Click(clm, "btnNew");
            // The second claim must get another number, or moving back could not be told from
            // staying.
            Assert.NotEqual(doc, Get<TextBox>(clm, "txtDoc").Text);
            Get<TextBox>(clm, "txtAccID").Text = "cl1";
            Click(clm, "btnAddInvGrp");
            Click(clm, "btnSave");
            Click(clm, "btnBack");
            Assert.Equal(doc, Get<TextBox>(clm, "txtDoc").Text);
            // Cell 8 of the first detail row holds the invoice document of the reloaded claim.
            Assert.Equal("SVC9/1", grid.Rows[0].Cells[8].Value.ToString());

            // Edited: 20 % on the first invoice.
            Click(clm, "btnEdit");
            // Cell 5 is the first line's percent: 20 % of 1000 gives 200, while the second line
            // keeps 50.
            grid.Rows[0].Cells[5].Value = "20";
            Click(clm, "btnSave");
            Assert.Equal("SVC9/1 200,SVC9/2 50", Sql($"SELECT string_agg(d.Doc || ' ' || d.GenAmount::int, ',' ORDER BY d.Doc) FROM ClaimDetail_tb d JOIN Claim_tb h ON h.ID = d.ClaimID WHERE h.Doc = '{doc}'"));

            Click(clm, "btnDelete");
            // The header row is kept and only marked as in the recycle bin.
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Claim_tb WHERE Doc = '{doc}'"));
            clm.Close();
        }
    }
}
