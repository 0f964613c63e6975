// Supplier receipt notes invoiced through frmSupDelyInvoiced (BL/SupDely): a note not yet invoiced is
// listed, put on a new supplier invoice, and then shows only among the invoiced ones.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    public class SupDelyInvoicedTests
    {
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AReceiptNoteIsPutOnASupplierInvoiceAndListedAsInvoiced()
        {
            Sql("DELETE FROM SupVocherDely_tb WHERE Doc = 'supd/1'");
            Sql("DELETE FROM DelyIn_tb WHERE Doc = 'supd/1'");
            Sql("INSERT INTO DelyIn_tb(Doc, VoucherNo, VoucherDate, AccID, BookNo) VALUES ('supd/1', 1, '2026-02-03', 'supd1', 1)");
            var f = frmSupDelyInvoiced.get_dely;
            f.Show();
            f.txtAccID.Text = "supd1";
            var search = f.Controls.Find("btnSearch", true)[0] as Button;
            search.PerformClick(); Application.DoEvents();
            Assert.Equal(1, f.dataGridView1.Rows.Count);
            f.dataGridView1.Rows[0].Selected = true;
            (f.Controls.Find("btnInvoice", true)[0] as Button).PerformClick(); Application.DoEvents();

            Assert.Equal(0, f.dataGridView1.Rows.Count);
            Assert.Equal("supd1", Sql("SELECT v.AccID FROM SupVocher_tb v JOIN SupVocherDely_tb s USING (SupVocherNo) WHERE s.Doc = 'supd/1'"));
            f.chkShowInv.Checked = true;
            search.PerformClick(); Application.DoEvents();
            Assert.Equal("supd/1", f.dataGridView1.Rows[0].Cells["Doc"].Value);
            f.Close();
        }
    }
}
