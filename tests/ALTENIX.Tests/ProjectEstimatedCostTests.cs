// The estimated project cost card (frmprojectEstimatedCost), driven through its own buttons: a new card
// takes a project and with it every cost centre, two amounts are saved, read back when the card opens
// again, edited and deleted; a second card for the same project is refused.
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
    public class ProjectEstimatedCostTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public ProjectEstimatedCostTests()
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
        /// <summary>
        /// Enters a project the way a user would, by typing it into the box and pressing Enter. The
        /// form's key handler is private, so it is called by reflection with a Return key event.
        /// The box is focused and messages are pumped first, so that a real key press would find
        /// the same state.
        /// </summary>
        static void EnterProject(Form f, string prj)
        {
            var box = Get<TextBox>(f, "txtprj");
            box.Text = prj; box.Focus(); Application.DoEvents();
            f.GetType().GetMethod("frmClaims_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, new KeyEventArgs(Keys.Return) });
            Application.DoEvents();
        }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ACardWithTwoAmountsIsSavedReadBackEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            const string prj = "مشروع التقدير";
            Sql("INSERT INTO Cost_tb(CostID, CostName, Type) VALUES ('ec1', 'خرسانة', 'حساب تفصيلي'), ('ec2', 'حديد', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql($"INSERT INTO Project_gen_tb(ProjectName) SELECT '{prj}' WHERE NOT EXISTS (SELECT 1 FROM Project_gen_tb WHERE ProjectName = '{prj}')");
            // Any card left over from an earlier run is removed first, because a project that
            // already has a card is refused.
            Sql($"DELETE FROM projectEstimatedCost_tb WHERE Prj = '{prj}'");
            new Gen().loadCard();

            var f = new frmprojectEstimatedCost();
            f.Show(); Application.DoEvents();
            var grid = Get<DataGridView>(f, "dataGridView1");
            Click(f, "btnNew");
            string no = Get<TextBox>(f, "txtNo").Text;
            EnterProject(f, prj);
            // Taking the project fills the grid with one row per cost centre. Cell 1 holds the
            // cost centre code and cell 3 the amount. Single fails if a code is missing or appears
            // twice, and the ?? guards cells that are empty.
            var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
            // The amount is entered with a thousands separator and is saved as 1000, so the two
            // amounts add up to 1000 + 250.5 = 1250.5.
            rows.Single(r => (r.Cells[1].Value ?? "").ToString() == "ec1").Cells[3].Value = "1,000";
            rows.Single(r => (r.Cells[1].Value ?? "").ToString() == "ec2").Cells[3].Value = "250.5";
            Click(f, "btnSave");
            Assert.Equal(1250.5m, Convert.ToDecimal(Sql($"SELECT sum(Amount) FROM projectEstimatedCostDet_tb WHERE No = {no} AND CostID IN ('ec1', 'ec2')")));
            f.Close();

            // Opened again it shows the last card: the project and its amounts.
            f = new frmprojectEstimatedCost();
            f.Show(); Application.DoEvents();
            grid = Get<DataGridView>(f, "dataGridView1");
            Assert.Equal(no, Get<TextBox>(f, "txtNo").Text);
            Assert.Equal(prj, Get<TextBox>(f, "txtprj").Text);
            Assert.Equal(1000m, Convert.ToDecimal(grid.Rows.Cast<DataGridViewRow>().Single(r => (r.Cells[1].Value ?? "").ToString() == "ec1").Cells[3].Value));

            Click(f, "btnEdit");
            // After the edit, the stored amount for ec2 changes from 250.5 to 300.
            grid.Rows.Cast<DataGridViewRow>().Single(r => (r.Cells[1].Value ?? "").ToString() == "ec2").Cells[3].Value = "300";
            Click(f, "btnSave");
            Assert.Equal(300m, Convert.ToDecimal(Sql($"SELECT Amount FROM projectEstimatedCostDet_tb WHERE No = {no} AND CostID = 'ec2'")));

            // The project already has its card: a new card can't take it.
            Click(f, "btnNew");
            EnterProject(f, prj);
            // When the project is refused, the project box is cleared.
            Assert.Equal("", Get<TextBox>(f, "txtprj").Text);
            Click(f, "btnExit");

            // This puts the form back on the card saved above before it is deleted.
            Click(f, "btnLastest"); Click(f, "btnBack");
            Assert.Equal(no, Get<TextBox>(f, "txtNo").Text);
            Click(f, "btnDelete");
            // The card's header row is removed outright, not marked as deleted.
            Assert.Equal(0L, Convert.ToInt64(Sql($"SELECT count(*) FROM projectEstimatedCost_tb WHERE No = {no}")));
            f.Close();
            Sql($"DELETE FROM Project_gen_tb WHERE ProjectName = '{prj}'");   // not left behind: past five projects the trial copy saves no project card
        }

        [Fact]
        public void DeletingTheFirstCardShowsTheNextOne()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // Numbered below every other card, so the first of the list is the first of these two.
            Sql("INSERT INTO projectEstimatedCost_tb(No, Remarks) VALUES (-2, 'بطاقة 1'), (-1, 'بطاقة 2') ON CONFLICT DO NOTHING");
            try
            {
                var f = new frmprojectEstimatedCost();
                f.Show(); Application.DoEvents();
                Click(f, "btnfirstest");
                Assert.Equal("-2", Get<TextBox>(f, "txtNo").Text);

                Click(f, "btnDelete");
                Assert.Equal(0L, Convert.ToInt64(Sql("SELECT count(*) FROM projectEstimatedCost_tb WHERE No = -2")));
                // After the delete, the form moves on to the next card, -1, and leaves btnEdit
                // enabled so that card can be changed.
                Assert.Equal("-1", Get<TextBox>(f, "txtNo").Text);
                Assert.True(Get<Button>(f, "btnEdit").Enabled);
                f.Close();
            }
            finally
            {
                Sql("DELETE FROM projectEstimatedCost_tb WHERE No IN (-2, -1)");
            }
        }
    }
}
