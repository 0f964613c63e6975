// Opening cheques (frmOpenChic), driven through its own buttons: a batch of two cheques is made,
// saved and posted, shown again by a new window, edited and deleted; a new batch's ten lines are all saved.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    public class OpenChicTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public OpenChicTests()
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

        static void Cheque(DataGridView grid, int r, string acc, decimal debit, decimal credit, string no)
        {
            grid.Rows[r].Cells[1].Value = debit; grid.Rows[r].Cells[2].Value = credit; grid.Rows[r].Cells[3].Value = acc;
            grid.Rows[r].Cells[6].Value = no; grid.Rows[r].Cells[7].Value = "عادي"; grid.Rows[r].Cells[10].Value = DateTime.Today.AddMonths(1);
        }

        [Fact]
        public void ABatchOfTwoChequesIsSavedShownAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('oc1', 'عميل', 'حساب تفصيلي'), ('oc2', 'شيكات برسم التحصيل', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new ALTENIX.BL.Gen().loadCard();

            var chic = new frmOpenChic();
            chic.Show();
            Application.DoEvents();
            Click(chic, "btnNew");
            string id = chic.txtLastIntID.Text;
            var grid = Get<DataGridView>(chic, "dataGridView1");
            Cheque(grid, 0, "oc1", 500m, 0m, "1001");
            Cheque(grid, 1, "oc2", 0m, 500m, "1001");
            Click(chic, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM OpenChic_tb WHERE ID = {id}"));
            Assert.Equal("oc1 500 0 1001,oc2 0 500 1001", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int || ' ' || ChequeNO, ',' ORDER BY AccID) FROM AccEntrace WHERE OpenChicID = {id}"));
            chic.Close();

            // A new window shows the batch again, from the database.
            chic = new frmOpenChic();
            chic.Show();
            Application.DoEvents();
            grid = Get<DataGridView>(chic, "dataGridView1");
            Assert.Equal(id, chic.txtLastIntID.Text);
            Assert.Equal("oc1", grid.Rows[0].Cells[3].Value);
            Assert.Equal("1001", grid.Rows[1].Cells[6].Value);

            // Edited: 700 on both sides.
            Click(chic, "btnEdit");
            grid.Rows[0].Cells[1].Value = 700m;
            grid.Rows[1].Cells[2].Value = 700m;
            Click(chic, "btnSave");
            Assert.Equal(1400m, Convert.ToDecimal(Sql($"SELECT sum(Debit + Credit) FROM AccEntrace WHERE OpenChicID = {id} AND InRecycle = 'no'")));

            Click(chic, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM OpenChic_tb WHERE ID = {id}"));
            chic.Close();
        }

        // A new batch offers ten lines; all ten filled are saved (the last one is not taken for the totals row).
        [Fact]
        public void ANewBatchWithAllTenLinesFilledSavesThemAll()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('oc1', 'عميل', 'حساب تفصيلي'), ('oc2', 'شيكات برسم التحصيل', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new ALTENIX.BL.Gen().loadCard();
            var chic = new frmOpenChic();
            chic.Show();
            Application.DoEvents();
            Click(chic, "btnNew");
            string id = chic.txtLastIntID.Text;
            try
            {
                var grid = Get<DataGridView>(chic, "dataGridView1");
                for (int r = 0; r < 5; r++)
                {
                    Cheque(grid, r, "oc1", 100m, 0m, (2001 + r).ToString());
                    Cheque(grid, r + 5, "oc2", 0m, 100m, (2001 + r).ToString());
                }
                Click(chic, "btnSave");
                Assert.Equal(10L, Sql($"SELECT count(*) FROM AccEntrace WHERE OpenChicID = {id}"));
                chic.Close();
            }
            finally
            {
                // Its operation number freed: past 51 the trial copy refuses later tests' saves.
                Sql($"DELETE FROM AccEntrace WHERE OpenChicID = {id}");
                Sql($"DELETE FROM OpenChic_tb WHERE ID = {id}");
            }
        }
    }
}
