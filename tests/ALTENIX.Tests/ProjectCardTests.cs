// The project card (frmAddNewPrjGen), driven through its own buttons: a project is saved with an
// account, read back by moving to it, edited and deleted; an empty name gives the card's message.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Account;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// This fixture has the same dialog timer as the production forms, and it also records the text
    /// of the last one-button message.
    /// </summary>
    public class ProjectCardTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Written by the timer when it closes a one-button message. The validation test reads it
        /// after btnSave.
        /// </summary>
        string message = "";
        public ProjectCardTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK o) { message = o.lblText.Text; f.BeginInvoke((MethodInvoker)f.Close); }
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
        public void AProjectIsSavedReadBackEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('prj1', 'ايرادات المشروع', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            // No accounts are made under the main accounts (none is set up here).
            Sql("UPDATE PrjAccChecked_tb SET chk = false, chk1 = false, chk2 = false, chk3 = false, chk4 = false, chk5 = false, chk6 = false, chk7 = false, chk8 = false");

            var card = new frmAddNewPrjGen();
            card.Show();
            Application.DoEvents();

            Click(card, "btnNew");
            // Saving with the name still empty must raise the card's message, which the timer
            // captures and closes.
            Click(card, "btnSave");
            Assert.Contains("يجب تحديد اسم المشروع", message);

            card.txtPrjName.Text = "مشروع اختبار";
            card.txtOwner.Text = "المالك";
            card.txtValue.Text = "1000";
            card.txtPrjAccID2.Text = "prj1";
            Click(card, "btnSave");
            Assert.Equal("المالك", Sql("SELECT Owner FROM Project_gen_tb WHERE ProjectName = 'مشروع اختبار'"));
            // The account entered in txtPrjAccID2 is stored as row '1' of the project's accounts,
            // keyed by the project name.
            Assert.Equal("prj1", Sql("SELECT AccID FROM PrjAcc_tb WHERE Prj = 'مشروع اختبار' AND Row = '1'"));

            // Read back: away to the first card and back to the last.
            Click(card, "btnfirstest");
            Click(card, "btnLastest");
            Assert.Equal("مشروع اختبار", card.txtPrjName.Text);
            Assert.Equal("prj1", card.txtPrjAccID2.Text);
            Assert.Equal("ايرادات المشروع", card.txtPrjAccName2.Text);

            Click(card, "btnEdit");
            card.txtPrjName.Text = "مشروع معدل";
            Click(card, "btnSave");
            // After the rename, the account row is found under the new project name.
            Assert.Equal("prj1", Sql("SELECT AccID FROM PrjAcc_tb WHERE Prj = 'مشروع معدل' AND Row = '1'"));
            Assert.Equal("مشروع معدل", card.txtPrjName.Text);

            Click(card, "btnDelete");
            // count(*) comes back as a long, hence 0L. Deleting the project removes its row
            // outright instead of marking it.
            Assert.Equal(0L, Sql("SELECT count(*) FROM Project_gen_tb WHERE ProjectName = 'مشروع معدل'"));
            card.Close();
        }
    }
}
