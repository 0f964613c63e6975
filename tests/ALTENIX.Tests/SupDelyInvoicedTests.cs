// Supplier receipt notes invoiced through frmSupDelyInvoiced (BL/SupDely): a note not yet invoiced is
// listed, put on a new supplier invoice, and then shows only among the invoiced ones.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Tests supplier receipt notes in two ways. One note is listed and invoiced through
    /// frmSupDelyInvoiced's buttons. Another is put on an invoice by SQL functions and posted
    /// through frmSupVocher, and its journal rows are then read back. Each test first deletes and
    /// reseeds its rows under the documents supd/1 or supd/2, so reruns start clean. Sql runs one
    /// scalar query on a connection of its own.
    /// </summary>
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
            // The link rows are deleted before the note they point to, removing what an earlier
            // run left.
            Sql("DELETE FROM SupVocherDely_tb WHERE Doc = 'supd/1'");
            Sql("DELETE FROM DelyIn_tb WHERE Doc = 'supd/1'");
            Sql("INSERT INTO DelyIn_tb(Doc, VoucherNo, VoucherDate, AccID, BookNo) VALUES ('supd/1', 1, '2026-02-03', 'supd1', 1)");
            // The form instance is taken from get_dely, not created with new.
            var f = frmSupDelyInvoiced.get_dely;
            f.Show();
            f.txtAccID.Text = "supd1";
            // Passing true makes Controls.Find search nested containers too, so it finds buttons
            // inside panels.
            var search = f.Controls.Find("btnSearch", true)[0] as Button;
            search.PerformClick(); Application.DoEvents();
            // Only the note seeded for supd1, which is not yet invoiced, must be listed.
            Assert.Equal(1, f.dataGridView1.Rows.Count);
            f.dataGridView1.Rows[0].Selected = true;
            (f.Controls.Find("btnInvoice", true)[0] as Button).PerformClick(); Application.DoEvents();

            // After invoicing, the default list, which holds uninvoiced notes only, is empty.
            Assert.Equal(0, f.dataGridView1.Rows.Count);
            Assert.Equal("supd1", Sql("SELECT v.AccID FROM SupVocher_tb v JOIN SupVocherDely_tb s USING (SupVocherNo) WHERE s.Doc = 'supd/1'"));
            // Checking chkShowInv switches the search to invoiced notes.
            f.chkShowInv.Checked = true;
            search.PerformClick(); Application.DoEvents();
            Assert.Equal("supd/1", f.dataGridView1.Rows[0].Cells["Doc"].Value);
            f.Close();
        }

        // Posting a supplier invoice: the supplier is credited with the invoice less its discount, the
        // note's line account debited with the line's value and the discount credited to its account.
        [Fact]
        public void APostedSupplierInvoiceDebitsTheNotesLinesAndBalances()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('supd2', 'مواد', 'حساب تفصيلي'), ('supd4', 'مورد', 'حساب تفصيلي'), ('supd3', 'حسم مكتسب', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM DelyInDetail_tb WHERE Doc = 'supd/2'; DELETE FROM SupVocherDely_tb WHERE Doc = 'supd/2'; DELETE FROM DelyIn_tb WHERE Doc = 'supd/2'");
            Sql("INSERT INTO DelyIn_tb(Doc, VoucherNo, VoucherDate, AccID, BookNo, GenTotal) VALUES ('supd/2', 2, '2026-02-04', 'supd4', 1, 100)");
            Sql("INSERT INTO DelyInDetail_tb(Doc, PrdID, Qty1, Price, OtherAcc) VALUES ('supd/2', 'X', 2, 50, 'supd2')");
            // get_Sup_dely_ID gives the invoice number. The next batch creates that invoice for
            // supd4 and links note supd/2 to it; ExecuteScalar reads only the first result.
            int no = Convert.ToInt32(Sql("SELECT * FROM get_Sup_dely_ID()"));
            Sql($"SELECT add_sup_dely_to_invoice({no}, 'supv/{no}', 'غير مرحل', '2026-02-05', 'supd4'); SELECT update_dely_in_invoiced({no}, 'supd/2')");
            Sql($"UPDATE SupVocher_tb SET Descount = 10 WHERE SupVocherNo = {no}");
            // The expected entries show supd3 receiving the discount credit, so this settings row
            // is where posting finds the discount account.
            Sql("UPDATE AccSetting_tb SET AccID = 'supd3' WHERE ID = '3'");

            // Confirms prompts and closes message boxes while btnPost's click runs. It is stopped
            // right after the click.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                    if (m.Modal && m is ALTENIX.PL.frmTowBtn t) t.btnOK.PerformClick();
                    else if (m.Modal && m is ALTENIX.PL.frmOK) m.BeginInvoke((MethodInvoker)m.Close);
            };
            timer.Start();
            var f = new frmSupVocher();
            f.Show();
            // Several DoEvents passes let the form finish loading before txtEntNo is read.
            for (int i = 0; i < 5; i++) Application.DoEvents();
            Assert.Equal(no.ToString(), f.txtEntNo.Text);
            ((Button)typeof(frmSupVocher).GetField("btnPost", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
            Application.DoEvents();
            timer.Stop();
            f.Close();

            string doc = $"supv/{no}";
            // The line is 2 × 50 = 100, debited to supd2. The discount of 10 is credited to supd3.
            // Supplier supd4 is credited 100 − 10 = 90, so the debits of 100 equal the credits of
            // 10 + 90.
            Assert.Equal("supd2:100/0,supd3:0/10,supd4:0/90",
                Sql($"SELECT string_agg(AccID || ':' || Debit::int || '/' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));
        }
    }
}
