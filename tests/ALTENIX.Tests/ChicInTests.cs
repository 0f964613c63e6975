// The cheque-in voucher (ChicIn), driven through its own buttons: a received cheque with two lines is
// saved (each line a credit to the customer and a debit to the bank), found again by moving back to it,
// edited and deleted; a multi-cheque voucher whose only line is not the first one gives the bank line that
// line's account; a group print whose range starts at a deleted cheque's number prints nothing and stays on
// the cheque shown. Needs scripts/db-up.sh first and an X display.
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
    public class ChicInTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        string printFrom = "", printTo = "";
        public ChicInTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f.Visible && f is frmPrintAll all)
                    {
                        all.txtFrom.Text = printFrom; all.txtTo.Text = printTo;
                        Get<Button>(all, "btnOk").PerformClick();
                    }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }
        static object Lines(string doc) => Sql($"SELECT string_agg(AccID || ' ' || d || ' ' || c, ',' ORDER BY AccID) FROM (SELECT AccID, sum(Debit)::int d, sum(Credit)::int c FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no' GROUP BY AccID) s");

        [Fact]
        public void AReceivedChequeWithTwoLinesIsSavedFoundEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ci1', 'عميل', 'فرعي'), ('ci2', 'عميل 2', 'فرعي'), ('cib', 'شيكات برسم التحصيل', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("7", 5, "شيكات واردة", 1);
            new Gen().loadCard();

            var chq = new ChicIn();
            chq.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(chq, "dataGridView1");

            Click(chq, "btnNew");
            string doc = chq.txtDoc.Text;
            Get<TextBox>(chq, "txtBankID").Text = "cib";
            Get<TextBox>(chq, "txtChecqueNo").Text = "8001";
            Get<TextBox>(chq, "txtAmount").Text = "100";
            Get<TextBox>(chq, "txtdeteles").Text = "تحصيل";
            grid.Rows[0].Cells[1].Value = "60"; grid.Rows[0].Cells[2].Value = "ci1";
            grid.Rows[1].Cells[1].Value = "40"; grid.Rows[1].Cells[2].Value = "ci2";
            Click(chq, "btnSave");
            Assert.Equal("ci1 0 60,ci2 0 40,cib 100 0", Lines(doc));

            // A second voucher saved, then back to the first.
            Click(chq, "btnNew");
            Assert.NotEqual(doc, chq.txtDoc.Text);
            Get<TextBox>(chq, "txtBankID").Text = "cib";
            grid.Rows[0].Cells[1].Value = "10"; grid.Rows[0].Cells[2].Value = "ci2";
            Click(chq, "btnSave");
            Click(chq, "btnBack");
            Assert.Equal(doc, chq.txtDoc.Text);
            Assert.Equal("ci1", grid.Rows[0].Cells[2].Value.ToString());
            Assert.Equal("ci2", grid.Rows[1].Cells[2].Value.ToString());
            Assert.Equal("8001", Get<TextBox>(chq, "txtChecqueNo").Text);

            // Edited: the first line becomes 70, the cheque 110.
            Click(chq, "btnEdit");
            Get<TextBox>(chq, "txtAmount").Text = "110";
            grid.Rows[0].Cells[1].Value = "70";
            Click(chq, "btnSave");
            Assert.Equal("ci1 0 70,ci2 0 40,cib 110 0", Lines(doc));

            // Deleted: its header and lines go to the recycle bin.
            Click(chq, "btnDelete");
            Assert.Equal(DBNull.Value, Lines(doc));
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM ChequeIn_tb WHERE Doc = '{doc}'"));
            chq.Close();
        }

        [Fact]
        public void AMultiChequeBankLineTakesTheAccountOfItsOnlyLine()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ci1', 'عميل', 'فرعي'), ('cib', 'شيكات برسم التحصيل', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("7", 5, "شيكات واردة", 1);
            new Gen().loadCard();

            var chq = new ChicIn();
            chq.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(chq, "dataGridView1");
            Click(chq, "btnNew");
            string doc = chq.txtDoc.Text;
            try
            {
                Get<TextBox>(chq, "txtBankID").Text = "cib";
                Get<TextBox>(chq, "txtChecqueNo").Text = "8101";
                Get<CheckBox>(chq, "chkMultiChic").Checked = true;
                Get<TextBox>(chq, "txtAmount").Text = "70";
                // The first line is left empty; the second is the only one with an account.
                grid.Rows[1].Cells[1].Value = "70"; grid.Rows[1].Cells[2].Value = "ci1";
                Click(chq, "btnSave");
                Assert.Equal("ci1", Sql($"SELECT OtherAccID FROM AccEntrace WHERE Doc = '{doc}' AND AccID = 'cib'"));
            }
            finally
            {
                Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");
                Sql($"DELETE FROM ChequeIn_tb WHERE Doc = '{doc}'");
                Get<CheckBox>(chq, "chkMultiChic").Checked = false;   // the book's option, kept when the form closes
                chq.Close();
            }
        }

        [Fact]
        public void GroupPrintFromTheNumberOfADeletedChequeStopsQuietly()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("7", 5, "شيكات واردة", 1);
            var acc = new ChequeIN();
            // Three cheques (not posted) at the end of the book; the second of them is in the recycle bin.
            int no = Convert.ToInt32(acc.get_checque_no(5).Rows[0][0]);
            var docs = new[] { "CIG5/" + no, "CIG5/" + (no + 1), "CIG5/" + (no + 2) };
            for (int k = 0; k < 3; k++)
                acc.add_checqueINNo_no(no + k, DateTime.Today, "", "غير مرحل", docs[k], 5, k == 1 ? "yes" : "no",
                    Convert.ToInt32(acc.get_last_cecqueINID().Rows[0][0]), "شيكات واردة", "1");
            var chq = new ChicIn();
            try
            {
                chq.Show();
                Application.DoEvents();
                Assert.Equal(docs[2], chq.txtDoc.Text);

                // The range starts at the deleted cheque's number, inside the book's first and last numbers.
                printFrom = (no + 1).ToString(); printTo = (no + 2).ToString();
                Click(chq, "btnPrintGroup");
                Assert.Equal(1, frmPrintAll.get_printAll.select);
                Assert.Equal(docs[2], chq.txtDoc.Text);
            }
            finally
            {
                Sql($"DELETE FROM ChequeIn_tb WHERE Doc IN ('{docs[0]}', '{docs[1]}', '{docs[2]}')");
                chq.Close();
            }
        }
    }
}
