// The subcontractor extract (frmExtractNo), driven through its own buttons: an extract made on a
// subcontractor contract with two lines is saved and posted to the journal, found again by moving back to it,
// edited and deleted.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Subcontractor;
using Xunit;

namespace ALTENIX.Tests
{
    public class SubcontractorExtractTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public SubcontractorExtractTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f is frmSearchContract s)
                    {
                        if (s.txtContNo.Text != "60") s.txtContNo.Text = "60";   // the test's contract
                        else if (s.dataGridView1.Rows.Count == 1) s.btnOK.PerformClick();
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

        // A new extract filled from contract 60 of the project الجسر, whose two lines are حفريات, then خرسانة.
        static frmExtractNo NewExtractOnTheContract(out DataGridView grid)
        {
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sex1', 'مقاول الجسر', 'حساب تفصيلي'), ('sex2', 'تكاليف الجسر', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Project_gen_tb(ProjectName) SELECT 'الجسر' WHERE NOT EXISTS (SELECT 1 FROM Project_gen_tb WHERE ProjectName = 'الجسر')");
            Sql("INSERT INTO PrjAcc_tb VALUES ('الجسر', '1', 'sex2') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO SubContract_tb(ContID, ContNo, ContractorID, Prj, ContDate) VALUES (60, 60, 'sex1', 'الجسر', current_date) ON CONFLICT DO NOTHING");
            Sql("DELETE FROM SubContractDet_tb WHERE ContID = 60; INSERT INTO SubContractDet_tb VALUES (60, 60, 0, 'حفريات', 'م3', 1000, ''), (60, 60, 1, 'خرسانة', 'م3', 3000, '')");
            var ext = new frmExtractNo();
            ext.Show();
            Application.DoEvents();
            grid = Get<DataGridView>(ext, "dataGridView1");
            Click(ext, "btnNew");
            Get<ToolStripMenuItem>(ext, "MenuItemFromContract").PerformClick();
            Application.DoEvents();
            return ext;
        }

        // Leaves the extract without saving and deletes whatever of it was written.
        static void LeaveAndDelete(frmExtractNo ext, string id)
        {
            Click(ext, "btnExit");
            ext.Close();
            Sql($"DELETE FROM AccEntrace WHERE ExtractID = {id}; DELETE FROM ExtractDet_tb WHERE extractID = {id}; DELETE FROM Extract_tb WHERE extractID = {id}");
            Sql("DELETE FROM Project_gen_tb WHERE ProjectName = 'الجسر'");
        }

        [Fact]
        public void AnExtractOnAContractIsSavedPostedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var ext = NewExtractOnTheContract(out DataGridView grid);
            string id = Get<TextBox>(ext, "txtID").Text;
            Assert.Equal("حفريات", grid.Rows[0].Cells[1].Value.ToString());
            grid.Rows[0].Cells[4].Value = "50";   // half of each line done this period
            grid.Rows[1].Cells[4].Value = "50";
            Click(ext, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Extract_tb WHERE extractID = {id}"));
            Assert.Equal(2000m, Convert.ToDecimal(Sql($"SELECT sum(Debit) FROM AccEntrace WHERE ExtractID = {id} AND AccID = 'sex2'")));
            Assert.Equal(2000m, Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE ExtractID = {id} AND AccID = 'sex1'")));

            Click(ext, "btnfirstest");
            Click(ext, "btnLastest");
            Assert.Equal(id, Get<TextBox>(ext, "txtID").Text);
            Assert.Equal("خرسانة", grid.Rows[1].Cells[1].Value.ToString());

            Click(ext, "btnEdit");
            grid.Rows[1].Cells[4].Value = "100";
            Click(ext, "btnSave");
            Assert.Equal(3500m, Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE ExtractID = {id} AND AccID = 'sex1'")));

            Click(ext, "btnDelete");
            Assert.Equal(0L, Sql($"SELECT count(*) FROM Extract_tb WHERE extractID = {id}"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE ExtractID = {id}"));
            ext.Close();
            Sql("DELETE FROM Project_gen_tb WHERE ProjectName = 'الجسر'");   // not left behind: past five projects the trial copy saves no project card
        }

        // A new extract on the contract whose second line has no percentage for the period: the save stops at
        // its checks before anything of the extract is rewritten or posted to the journal.
        [Fact]
        public void AnExtractThatFailsItsChecksIsNeitherRewrittenNorPosted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var ext = NewExtractOnTheContract(out DataGridView grid);
            string id = Get<TextBox>(ext, "txtID").Text;
            try
            {
                grid.Rows[0].Cells[4].Value = "50";
                Click(ext, "btnSave");
                Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE ExtractID = {id}"));
                Assert.Equal(0L, Sql($"SELECT count(*) FROM ExtractDet_tb WHERE extractID = {id} AND QtyInPeriod = 50"));
            }
            finally
            {
                LeaveAndDelete(ext, id);
            }
        }

        // Move up on the extract's last row, its totals, leaves the last work line where it is.
        [Fact]
        public void MovingTheTotalsRowUpLeavesTheLastLineInPlace()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var ext = NewExtractOnTheContract(out DataGridView grid);
            string id = Get<TextBox>(ext, "txtID").Text;
            try
            {
                int last = grid.Rows.Count - 1;
                Assert.Equal("خرسانة", grid.Rows[last - 1].Cells[1].Value.ToString());
                grid.ClearSelection();
                grid.Rows[last].Selected = true;
                // the button's own handler (the button sits on the attachments' tab, hidden here)
                typeof(frmExtractNo).GetMethod("btnMoveUp_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ext, new object[] { ext, EventArgs.Empty });
                Assert.Equal("خرسانة", grid.Rows[last - 1].Cells[1].Value.ToString());
            }
            finally
            {
                LeaveAndDelete(ext, id);
            }
        }
    }
}
