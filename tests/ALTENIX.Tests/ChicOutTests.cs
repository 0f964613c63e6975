// The cheque-out voucher (ChicOut), driven through its own buttons: a voucher made with two lines is
// saved (each line a debit to its account and a credit to the bank), found again by moving back to it;
// a multi-cheque voucher whose only line is not the first one gives the bank line that line's account.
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
    public class ChicOutTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public ChicOutTests()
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

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AChequeWithTwoLinesIsSavedAndFoundAgain()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('co1', 'مورد', 'فرعي'), ('co2', 'مصروف', 'فرعي'), ('cob', 'بنك', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("8", 5, "شيكات صادرة", 1);
            new Gen().loadCard();

            var chq = new ChicOut();
            chq.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(chq, "dataGridView1");

            Click(chq, "btnNew");
            string doc = chq.txtDoc.Text;
            Get<TextBox>(chq, "txtBankID").Text = "cob";
            Get<TextBox>(chq, "txtChecqueNo").Text = "7001";
            Get<TextBox>(chq, "txtdeteles").Text = "دفعة";
            grid.Rows[0].Cells[1].Value = "60"; grid.Rows[0].Cells[2].Value = "co1";
            grid.Rows[1].Cells[1].Value = "40"; grid.Rows[1].Cells[2].Value = "co2";
            Click(chq, "btnSave");
            Assert.Equal("co1 60 0,co2 40 0,cob 0 100", Sql($"SELECT string_agg(AccID || ' ' || d || ' ' || c, ',' ORDER BY AccID) FROM (SELECT AccID, sum(Debit)::int d, sum(Credit)::int c FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no' GROUP BY AccID) s"));

            // A second voucher saved, then back to the first.
            Click(chq, "btnNew");
            Assert.NotEqual(doc, chq.txtDoc.Text);
            Get<TextBox>(chq, "txtBankID").Text = "cob";
            grid.Rows[0].Cells[1].Value = "10"; grid.Rows[0].Cells[2].Value = "co2";
            Click(chq, "btnSave");
            Click(chq, "btnBack");
            Assert.Equal(doc, chq.txtDoc.Text);
            Assert.Equal("co1", grid.Rows[0].Cells[2].Value.ToString());
            Assert.Equal("co2", grid.Rows[1].Cells[2].Value.ToString());
            Assert.Equal("7001", Get<TextBox>(chq, "txtChecqueNo").Text);
            chq.Close();
        }

        [Fact]
        public void AMultiChequeBankLineTakesTheAccountOfItsOnlyLine()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('co1', 'مورد', 'فرعي'), ('cob', 'بنك', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("8", 5, "شيكات صادرة", 1);
            new Gen().loadCard();

            var chq = new ChicOut();
            chq.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(chq, "dataGridView1");
            Click(chq, "btnNew");
            string doc = chq.txtDoc.Text;
            try
            {
                Get<TextBox>(chq, "txtBankID").Text = "cob";
                Get<TextBox>(chq, "txtChecqueNo").Text = "7101";
                Get<CheckBox>(chq, "chkMultiChic").Checked = true;
                Get<TextBox>(chq, "txtAmount").Text = "70";
                // The first line is left empty; the second is the only one with an account.
                grid.Rows[1].Cells[1].Value = "70"; grid.Rows[1].Cells[2].Value = "co1";
                Click(chq, "btnSave");
                Assert.Equal("co1", Sql($"SELECT OtherAccID FROM AccEntrace WHERE Doc = '{doc}' AND AccID = 'cob'"));
            }
            finally
            {
                Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");
                Sql($"DELETE FROM ChequeOut_tb WHERE Doc = '{doc}'");
                Get<CheckBox>(chq, "chkMultiChic").Checked = false;   // the book's option, kept when the form closes
                chq.Close();
            }
        }
    }
}
