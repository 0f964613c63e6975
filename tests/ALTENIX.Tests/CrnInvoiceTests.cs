// The foreign-currency sales invoice (frmCrnSales), driven through its own buttons: an invoice of two
// lines in a currency is saved with its local amounts (currency amount x rate), found again by moving
// back to it, edited and deleted. Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Runs frmCrnSales through its buttons on accounts cr1 and cr2 in USD, checking after each
    /// save, edit and delete the journal lines it writes in AccEntrace. A timer answers
    /// confirmations, closes messages and takes the first book in the book dialog; the clicks here
    /// do not pump messages, so the dialogs are answered inside their own modal loops. Line fills
    /// one grid row, and Lines reads a document's live entries as comparable text.
    /// </summary>
    public class CrnInvoiceTests : IDisposable
    {
        // The confirmations are answered yes, the messages closed, and the book dialog takes its first book.
        readonly Timer timer = new Timer { Interval = 100 };
        public CrnInvoiceTests()
        {
            timer.Tick += delegate
            {
                // The book's OK is queued with BeginInvoke so it runs after the current row is set
                // and the tick has returned.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f is frmCrnSalesBook b && b.dataGridView1.Rows.Count > 0) { b.dataGridView1.CurrentCell = b.dataGridView1.Rows[0].Cells[0]; b.BeginInvoke((MethodInvoker)b.btnOK.PerformClick); }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }
        /// <summary>
        /// Each live entry becomes account, local debit, local credit, currency debit and currency
        /// credit, ordered by account; with no live entry the aggregate is NULL and comes back as
        /// DBNull.Value.
        /// </summary>
        static object Lines(string doc) => Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int || ' ' || DebitCurrency::int || ' ' || CreditCurrency::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no'");

        /// <summary>
        /// Cells 1, 3, 4, 5 and 6 take account, debit, credit, currency and rate; an empty string
        /// leaves that side blank.
        /// </summary>
        static void Line(DataGridView g, int row, string acc, string debit, string credit, string rate)
        {
            g.Rows[row].Cells[1].Value = acc; g.Rows[row].Cells[3].Value = debit; g.Rows[row].Cells[4].Value = credit;
            g.Rows[row].Cells[5].Value = "USD"; g.Rows[row].Cells[6].Value = rate;
        }

        [Fact]
        public void AnInvoiceInACurrencyIsSavedFoundEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cr1', 'صندوق', 'فرعي'), ('cr2', 'عملات', 'فرعي') ON CONFLICT DO NOTHING");
            // A currency sales book exists before the form opens, so the book dialog has a first
            // row to take.
            new CrnSales().create_new_CrnSales_book(0, "عملات", "1");
            new Gen().loadCard();

            var crn = new frmCrnSales();
            crn.Show();
            Application.DoEvents();
            var grid = crn.dataGridView1;

            crn.btnNew.PerformClick();
            string doc = crn.txtDoc.Text;
            Line(grid, 0, "cr1", "100", "", "3.5");
            Line(grid, 1, "cr2", "", "100", "3.5");
            crn.btnSave.PerformClick();
            // 100 USD at 3.5 gives 350 on each side, while the currency columns keep 100.
            Assert.Equal("cr1 350 0 100 0,cr2 0 350 0 100", Lines(doc));
            Assert.Equal("مرحل", crn.lblPost.Text);

            // A second invoice at rate 1 gives btnBack one to move back from.
            crn.btnNew.PerformClick();
            Line(grid, 0, "cr1", "10", "", "1");
            Line(grid, 1, "cr2", "", "10", "1");
            crn.btnSave.PerformClick();
            crn.btnBack.PerformClick();
            Assert.Equal(doc, crn.txtDoc.Text);
            Assert.Equal("cr2", grid.Rows[1].Cells[1].Value.ToString());

            // Edited at a rate of 4: 400 each side.
            crn.btnEdit.PerformClick();
            // Only the rates change: the currency amounts stay 100 and the local ones become 100 x
            // 4.
            grid.Rows[0].Cells[6].Value = "4"; grid.Rows[1].Cells[6].Value = "4";
            crn.btnSave.PerformClick();
            Assert.Equal("cr1 400 0 100 0,cr2 0 400 0 100", Lines(doc));

            crn.btnDelete.PerformClick();
            // No live entry remains, while the header is kept with its recycle mark.
            Assert.Equal(DBNull.Value, Lines(doc));
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM CrnSales_tb WHERE Doc = '{doc}'"));
            crn.Close();
        }
    }
}
