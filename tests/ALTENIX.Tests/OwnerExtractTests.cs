// The owner extract (frmOwnerExtractNo), driven through its own buttons: an extract made on an owner
// contract with two lines is saved and posted to the journal, found again by moving back to it,
// edited and deleted.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.OwnerExtract;
using Xunit;

namespace ALTENIX.Tests
{
    public class OwnerExtractTests : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on this thread's message loop; that loop keeps
        /// pumping while a button handler waits in ShowDialog, which is how the modal boxes raised
        /// by the form get answered while the test is still inside PerformClick.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        public OwnerExtractTests()
        {
            timer.Tick += delegate
            {
                // The open forms are copied to a list first, because pressing OK or closing a
                // dialog changes Application.OpenForms, and a collection changed while it is
                // enumerated throws.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f is frmSearchOwnerContract s)
                    {
                        // The search box is handled over several ticks: one tick writes the
                        // contract number, and a later tick presses OK only once the grid shows
                        // exactly one row; the text is written only when it differs, so it is not
                        // reset on every tick.
                        if (s.txtContNo.Text != "50") s.txtContNo.Text = "50";   // the test's contract
                        else if (s.dataGridView1.Rows.Count == 1) s.btnOK.PerformClick();
                    }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// Reads a control by its field name through reflection, public or private; a wrong name
        /// makes GetField return null so GetValue throws, and a field of another type fails the
        /// cast.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// PerformClick runs the handler at once; DoEvents then runs the messages it left queued,
        /// such as a close posted by the timer, before the test checks anything.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// Runs one statement on a new connection and returns the first column of the first row, or
        /// null when there is no row; the finally closes the connection even when the command
        /// throws.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AnExtractOnAContractIsSavedPostedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // ON CONFLICT DO NOTHING here and the NOT EXISTS guard below let the test run again on
            // a database that already holds these rows.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('oex1', 'مالك البرج', 'حساب تفصيلي'), ('oex2', 'ايرادات البرج', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Project_gen_tb(ProjectName) SELECT 'البرج' WHERE NOT EXISTS (SELECT 1 FROM Project_gen_tb WHERE ProjectName = 'البرج')");
            Sql("INSERT INTO OwnerContract_tb(ContID, ContNo, ContractorID, Prj, IncomeAccID, ContDate) VALUES (50, 50, 'oex1', 'البرج', 'oex2', current_date) ON CONFLICT DO NOTHING");
            // The contract's lines are deleted and written again, so contract 50 has exactly these
            // two lines, whose 1000 and 3000 give the totals checked below.
            Sql("DELETE FROM OwnerContractDet_tb WHERE ContID = 50; INSERT INTO OwnerContractDet_tb VALUES (50, 50, 0, 'حفريات', 'م3', 1000, ''), (50, 50, 1, 'خرسانة', 'م3', 3000, '')");

            var ext = new frmOwnerExtractNo();
            ext.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ext, "dataGridView1");

            Click(ext, "btnNew");
            // Fills the extract's lines from a contract; the search box this opens is answered by
            // the timer with contract 50.
            Get<ToolStripMenuItem>(ext, "MenuItemFromContract").PerformClick();
            Application.DoEvents();
            string id = Get<TextBox>(ext, "txtID").Text;
            Assert.Equal("حفريات", grid.Rows[0].Cells[1].Value.ToString());
            grid.Rows[0].Cells[4].Value = "50";   // half of each line done this period
            grid.Rows[1].Cells[4].Value = "50";
            Click(ext, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM OwnerExtract_tb WHERE extractID = {id}"));
            // With 50 on both lines: 1000 × 50% + 3000 × 50% = 500 + 1500 = 2000, debited to the
            // contract's ContractorID account oex1 and credited to its IncomeAccID account oex2.
            Assert.Equal(2000m, Convert.ToDecimal(Sql($"SELECT sum(Debit) FROM AccEntrace WHERE OwnerExtractID = {id} AND AccID = 'oex1'")));
            Assert.Equal(2000m, Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE OwnerExtractID = {id} AND AccID = 'oex2'")));

            // Going to the first extract and then to the last reloads the screen, so the checks
            // below hold only if the saved extract is the last one and its lines are read back.
            Click(ext, "btnfirstest");
            Click(ext, "btnLastest");
            Assert.Equal(id, Get<TextBox>(ext, "txtID").Text);
            Assert.Equal("خرسانة", grid.Rows[1].Cells[1].Value.ToString());

            Click(ext, "btnEdit");
            // Line two is now done in full: 1000 × 50% + 3000 × 100% = 500 + 3000 = 3500 is
            // credited to oex2 after the save.
            grid.Rows[1].Cells[4].Value = "100";
            Click(ext, "btnSave");
            Assert.Equal(3500m, Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE OwnerExtractID = {id} AND AccID = 'oex2'")));

            Click(ext, "btnDelete");
            // Both counts must be zero: the delete removes the extract and its journal lines
            // outright, not by marking them; 0L means count(*) must come back as a 64-bit value to
            // match.
            Assert.Equal(0L, Sql($"SELECT count(*) FROM OwnerExtract_tb WHERE extractID = {id}"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE OwnerExtractID = {id}"));
            ext.Close();
            Sql("DELETE FROM Project_gen_tb WHERE ProjectName = 'البرج'");   // not left behind: past five projects the trial copy saves no project card
        }
    }
}
