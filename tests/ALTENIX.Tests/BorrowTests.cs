// The borrow card (frmBorrow), driven through its own buttons: a card lending two items to a customer is
// saved, found again by moving back to it, listed (borrowList), invoiced (BorrowInvoiced), edited (its
// lines keep their invoiced mark) and deleted. Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Each test gets its own instance, so the timer built here runs for that test only, from
    /// construction until xUnit calls Dispose.
    /// </summary>
    public class BorrowTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed.
        readonly Timer timer = new Timer { Interval = 100 };
        public BorrowTests()
        {
            // Each tick clicks OK on a modal frmTowBtn and closes a modal frmOK through
            // BeginInvoke, so the close runs later on the message loop; otherwise these dialogs
            // would block the button clicks that open them.
            timer.Tick += delegate
            {
                // ToList copies the open forms first, because clicking or closing changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// Each call opens its own connection and closes it in finally, even when the command
        /// throws, and returns the first column of the first row.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }
        /// <summary>
        /// A card's lines become "item lent returned invoiced" joined by commas in ID order, with a
        /// dash when nothing was returned, e.g. "BW-1 5 2 false,BW-2 3 - false"; a card with no
        /// lines gives DBNull.Value.
        /// </summary>
        static object Lines(string id) => Sql($"SELECT string_agg(PrdID || ' ' || QtyOut1::int || ' ' || coalesce(QtyIn1::int::text, '-') || ' ' || Invoiced, ',' ORDER BY ID) FROM BorrowDetail_tb WHERE BorrowID = {id}");

        [Fact]
        public void ACardIsSavedFoundListedInvoicedEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // ON CONFLICT DO NOTHING lets the test run again on the same database, and the deletes
            // below clear cards left by an earlier run, so the count of three listed lines holds.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('bw1', 'زبون استعارة', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('BW-1', 'سقالة', 'قطعة'), ('BW-2', 'لوح', 'قطعة') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM BorrowDetail_tb WHERE AccID = 'bw1'; DELETE FROM Borrow_tb WHERE AccID = 'bw1'");

            var card = new frmBorrow();
            card.Show();
            Application.DoEvents();
            var grid = card.dataGridView1;

            card.btnNew.PerformClick();
            string id = card.txtBorrowID.Text;
            card.txtAccID.Text = "bw1";
            // Cells 1, 3, 4 and 7 take the item, unit, quantity lent and quantity returned; row 1
            // leaves cell 7 empty, hence its dash.
            grid.Rows[0].Cells[1].Value = "BW-1"; grid.Rows[0].Cells[3].Value = "قطعة"; grid.Rows[0].Cells[4].Value = "5"; grid.Rows[0].Cells[7].Value = "2";
            grid.Rows[1].Cells[1].Value = "BW-2"; grid.Rows[1].Cells[3].Value = "قطعة"; grid.Rows[1].Cells[4].Value = "3";
            card.btnSave.PerformClick();
            Assert.Equal("BW-1 5 2 false,BW-2 3 - false", Lines(id));

            card.btnNew.PerformClick();
            Assert.NotEqual(id, card.txtBorrowID.Text);
            card.txtAccID.Text = "bw1";
            grid.Rows[0].Cells[1].Value = "BW-2"; grid.Rows[0].Cells[4].Value = "1";
            card.btnSave.PerformClick();
            // Back leaves the second card for the first, whose second row shows BW-2.
            card.btnBack.PerformClick();
            Assert.Equal(id, card.txtBorrowID.Text);
            Assert.Equal("BW-2", grid.Rows[1].Cells[1].Value.ToString());

            // The customer's three lines listed; those of the first card invoiced by their item's filter.
            var list = borrowList.get_dely;
            list.Show();
            list.txtAccID.Text = "bw1";
            list.btnSearch.PerformClick();
            Assert.Equal(3, list.dataGridView1.Rows.Count);
            list.Close();
            var inv = BorrowInvoiced.get_dely;
            inv.Show();
            inv.txtAccID.Text = "bw1"; inv.txtPrdID.Text = "BW-1"; inv.txtDetles.Text = "فاتورة 1";
            inv.btnInvoice.PerformClick();
            Assert.Equal(0, inv.dataGridView1.Rows.Count);
            Assert.Equal("فاتورة 1", Sql($"SELECT Detles FROM BorrowDetail_tb WHERE BorrowID = {id} AND PrdID = 'BW-1'"));
            inv.Close();

            // Edited: the first line's quantity lent becomes 7; its invoiced mark stays.
            card.btnEdit.PerformClick();
            grid.Rows[0].Cells[4].Value = "7";
            card.btnSave.PerformClick();
            // BorrowInvoiced marked the BW-1 line true, and saving the edit keeps that mark.
            Assert.Equal("BW-1 7 2 true,BW-2 3 - false", Lines(id));

            card.btnDelete.PerformClick();
            Assert.Equal(0L, Convert.ToInt64(Sql($"SELECT count(*) FROM Borrow_tb WHERE BorrowID = {id}")));
            Assert.Equal(DBNull.Value, Lines(id));
            card.Close();
        }
    }
}
