// The subcontractor contract (frmSubcontractorCont), driven through its own buttons: a contract with two lines
// is saved, found again by moving back to it, edited and deleted.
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
    /// <summary>
    /// Drives frmSubcontractorCont by clicking its buttons, then checks the stored rows with direct
    /// SQL. The constructor starts a WinForms timer, and Dispose stops it. While a click is
    /// running, the timer answers the modal dialogs that click opens: it confirms two-button
    /// prompts, records and closes message boxes, picks an account in the account search, and fills
    /// the new-contract dialog. The fields newContractor and pick choose which branch the timer
    /// takes; only the last test sets them. Get reaches private controls by reflection, and Sql
    /// runs one scalar query on a connection of its own.
    /// </summary>
    public class SubcontractorContractTests : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread through the message loop, so it still fires
        /// while a modal dialog's loop runs inside PerformClick.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Holds the text of each frmOK the timer closes, in the order closed; the last test
        /// searches it.
        /// </summary>
        readonly System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
        string newContractor, pick;   // a new subcontractor's name, and the account to pick when asked
        public SubcontractorContractTests()
        {
            // The order of the branches matters. The frmAddNewContract branch that types a new
            // contractor must come before the general one, and both skip a dialog whose IsDone is
            // set, so an answered dialog is not filled again.
            timer.Tick += delegate
            {
                // The open forms are copied first, because closing a form while looping would
                // change Application.OpenForms during enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK ok) { said.Add(ok.lblText.Text); f.BeginInvoke((MethodInvoker)f.Close); }
                    else if (f.Modal && f is ALTENIX.PL.Account.frmAccNameSearch s && s.Visible && pick != null)
                    {
                        // pick is both the search text and the account the test expects to be
                        // chosen.
                        s.txtSearch.Text = pick;
                        Get<Button>(s, "btnOk").PerformClick();
                    }
                    else if (f.Modal && f is frmAddNewContract a && !a.IsDone && newContractor != null)
                    {
                        Get<TextBox>(a, "txtContractorName").Text = newContractor;
                        a.txtPrj.Text = "مشروع العقود";
                        Get<Button>(a, "btnOk").PerformClick();
                    }
                    else if (f.Modal && f is frmAddNewContract n && !n.IsDone)
                    {
                        // The new-contract dialog: an existing subcontractor on the project.
                        n.rdbExistContractor.Checked = true;
                        // sub1 is the account that every test inserts into AccountTree_tb before
                        // it opens the form.
                        n.txtExistContractID.Text = "sub1";
                        n.txtExistContractName.Text = "مقاول الحفريات";
                        n.txtPrj.Text = "مشروع العقود";
                        ((Button)n.GetType().GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(n)).PerformClick();
                    }
            };
            timer.Start();
        }
        /// <summary>
        /// xUnit creates one instance of this class per test and disposes it afterwards, so
        /// stopping here keeps one test's timer from ticking into the next.
        /// </summary>
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// If no field has that name, GetField returns null and GetValue throws
        /// NullReferenceException; a field of another type throws InvalidCastException.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// DoEvents runs queued messages, including closes sent with BeginInvoke, before the test
        /// reads the form.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// Opens a new DataAccessLayer connection for each query and closes it in finally, even
        /// when the query throws. Returns the first column of the first row.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AContractWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // ON CONFLICT DO NOTHING lets the account already exist from an earlier run.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sub1', 'مقاول الحفريات', 'حساب تفصيلي') ON CONFLICT DO NOTHING");

            var cont = new frmSubcontractorCont();
            cont.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(cont, "dataGridView1");

            Click(cont, "btnNew");
            // The new contract number is put into later queries without quotes, so it must be
            // numeric.
            string id = cont.txtContID.Text;
            Get<TextBox>(cont, "txtWorType").Text = "أعمال بناء";
            // Column 3 is the one summed as price in SubContractDet_tb. Two lines of 20 and 90
            // give 110.
            grid.Rows[0].Cells[1].Value = "حفريات"; grid.Rows[0].Cells[2].Value = "م3"; grid.Rows[0].Cells[3].Value = 20m;
            grid.Rows[1].Cells[1].Value = "خرسانة"; grid.Rows[1].Cells[2].Value = "م3"; grid.Rows[1].Cells[3].Value = 90m;
            Click(cont, "btnSave");
            // sub1 comes from the new-contract dialog, which the timer filled when btnNew opened
            // it.
            Assert.Equal("sub1", Sql($"SELECT ContractorID FROM SubContract_tb WHERE ContID = {id}"));
            Assert.Equal(110m, Convert.ToDecimal(Sql($"SELECT sum(price) FROM SubContractDet_tb WHERE ContID = {id}")));

            // A second contract, then back to the first.
            Click(cont, "btnNew");
            Assert.NotEqual(id, cont.txtContID.Text);
            grid.Rows[0].Cells[1].Value = "دهان";
            Click(cont, "btnSave");
            // The second contract was just saved, so stepping back lands on the first contract,
            // id.
            Click(cont, "btnBack");
            Assert.Equal(id, cont.txtContID.Text);
            Assert.Equal("حفريات", grid.Rows[0].Cells[1].Value.ToString());
            Assert.Equal("خرسانة", grid.Rows[1].Cells[1].Value.ToString());

            Click(cont, "btnEdit");
            grid.Rows[1].Cells[3].Value = 100m;
            Click(cont, "btnSave");
            // 20 + 100 = 120 shows that the edit replaced the second line's price and did not add
            // a line.
            Assert.Equal(120m, Convert.ToDecimal(Sql($"SELECT sum(price) FROM SubContractDet_tb WHERE ContID = {id}")));

            Click(cont, "btnDelete");
            // count(*) returns bigint, so the boxed result is compared with 0L.
            Assert.Equal(0L, Sql($"SELECT count(*) FROM SubContract_tb WHERE ContID = {id}"));
            cont.Close();
        }

        // A contract's subcontractor typed into its box, not picked, is the one the contract is saved with.
        [Fact]
        public void ATypedSubcontractorIsTheOneTheContractIsSavedWith()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sub1', 'مقاول الحفريات', 'حساب تفصيلي'), ('sub2', 'مقاول الدهان', 'حساب تفصيلي') ON CONFLICT DO NOTHING");

            var cont = new frmSubcontractorCont();
            cont.Show();
            Application.DoEvents();
            Click(cont, "btnNew");
            string id = cont.txtContID.Text;
            Get<DataGridView>(cont, "dataGridView1").Rows[0].Cells[1].Value = "حفريات";
            Click(cont, "btnSave");
            Assert.Equal("sub1", Sql($"SELECT ContractorID FROM SubContract_tb WHERE ContID = {id}"));

            Click(cont, "btnEdit");
            // The contractor is typed straight into txtContractorID, not chosen in a dialog; the
            // saved row must follow the typed value.
            Get<TextBox>(cont, "txtContractorID").Text = "sub2";
            Click(cont, "btnSave");
            Assert.Equal("sub2", Sql($"SELECT ContractorID FROM SubContract_tb WHERE ContID = {id}"));

            Click(cont, "btnDelete");
            Assert.Equal(0L, Sql($"SELECT count(*) FROM SubContract_tb WHERE ContID = {id}"));
            cont.Close();
        }

        // Leaving an edit without saving shows the contract as it is stored again.
        [Fact]
        public void AnEditLeftWithoutSavingShowsTheStoredContractAgain()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sub1', 'مقاول الحفريات', 'حساب تفصيلي') ON CONFLICT DO NOTHING");

            var cont = new frmSubcontractorCont();
            cont.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(cont, "dataGridView1");
            Click(cont, "btnNew");
            string id = cont.txtContID.Text;
            Get<TextBox>(cont, "txtWorType").Text = "أعمال بناء";
            grid.Rows[0].Cells[1].Value = "حفريات";
            Click(cont, "btnSave");

            Click(cont, "btnEdit");
            Get<TextBox>(cont, "txtWorType").Text = "أعمال هدم";
            grid.Rows[0].Cells[1].Value = "ردم";
            // btnExit is clicked during the edit, without saving; the boxes and grid must reload
            // the stored values.
            Click(cont, "btnExit");
            Assert.Equal("أعمال بناء", Get<TextBox>(cont, "txtWorType").Text);
            Assert.Equal("حفريات", grid.Rows[0].Cells[1].Value.ToString());

            Click(cont, "btnDelete");
            Assert.Equal(0L, Sql($"SELECT count(*) FROM SubContract_tb WHERE ContID = {id}"));
            cont.Close();
        }

        [Fact]
        public void ANewSubcontractorWithNoMainAccountSetAsksForOneAndGetsAnAccountUnderIt()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // A random six-digit suffix gives a new account id on each run. It is used as the main
            // account's AccID and as the search text.
            pick = "sm" + new Random().Next(100000, 999999);
            newContractor = "مقاول " + pick;
            // There is no ON CONFLICT here, so a repeated id makes the test fail at once.
            Sql($"INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('{pick}', 'مقاولو الباطن', 'حساب عام رئيسي')");
            new ALTENIX.BL.Gen().loadCard();   // the accounts the picker lists, cached at login

            var cont = new frmSubcontractorCont();
            cont.Show();
            Application.DoEvents();
            // Clearing the main account id and the checkbox makes btnNew find no main account. The
            // timer then records the message, picks pick in the search dialog, and fills the
            // new-contract dialog with newContractor.
            cont.txtMainSubAccID.Text = "";
            Get<CheckBox>(cont, "chkCreateHajezAcc").Checked = false;
            Click(cont, "btnNew");
            Assert.Contains(said, m => m.StartsWith("حساب مقاولي الباطن الرئيسي غير صالح"));
            // The contractor account made for the new contract must have AccRoot equal to pick,
            // which shows it was placed under the picked main account.
            Assert.Equal(pick, Sql($"SELECT a.AccRoot FROM SubContract_tb c JOIN AccountTree_tb a ON a.AccID = c.ContractorID WHERE c.ContID = {cont.txtContID.Text}"));
            cont.Close();
        }
    }
}
