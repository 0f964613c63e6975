// The account card and the cost-centre card from their menu items: New goes through the add wizard (answered
// here as a user would) and shows the card it adds, Delete removes it; an account with journal lines stays.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Account;
using Xunit;

namespace ALTENIX.Tests
{
    public class CardTests : IDisposable
    {
        // The wizards are taken page by page, the confirmations answered yes, the messages closed and kept.
        readonly Timer guard = new Timer { Interval = 100 };
        string message = "";
        public CardTests()
        {
            guard.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || f.InvokeRequired) continue;
                    if (f is PL.AddNewAcc.frmParent acc)
                    {
                        if (acc.top == 2)
                        {
                            PL.AddNewAcc.frm2.get_wizard.txtAccName.Text = "حساب من البطاقة";
                            // The page's own check that the code and name are free (its Validating handlers) comes back
                            // after the account is added and repeats its message without end; that loop is frm2's own.
                            PL.AddNewAcc.frm2.get_wizard.txtID.CausesValidation = PL.AddNewAcc.frm2.get_wizard.txtAccName.CausesValidation = false;
                        }
                        Get<Button>(acc, "btnNext").PerformClick();
                    }
                    else if (f is PL.AddNewCost.frmParent cost)
                    {
                        PL.AddNewCost.frm2.get_wizard.txtID.Text = "9711";
                        PL.AddNewCost.frm2.get_wizard.txtName.Text = "مركز من البطاقة";
                        Get<Button>(cost, "btnNext").PerformClick();
                    }
                    else if (f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f is frmOK ok) { message = ok.lblText.Text; f.BeginInvoke((MethodInvoker)f.Close); }
                }
            };
            guard.Start();
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql(@"DELETE FROM AccEntrace WHERE Doc = 'CARD-1'; DELETE FROM AccountTree_tb WHERE AccID LIKE 'cd1%'; DELETE FROM Cost_tb WHERE CostID = '9711';
INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cd1', 'حساب البطاقات الرئيسي', 'حساب عام رئيسي')");
            frmMain.get_main.Show();
        }

        public void Dispose()
        {
            guard.Stop();
            foreach (Form f in frmMain.get_main.MdiChildren) f.Close();
            frmMain.get_main.Hide();   // later tests' forms don't open inside it
            Sql("DELETE FROM AccEntrace WHERE Doc = 'CARD-1'; DELETE FROM AccountTree_tb WHERE AccID LIKE 'cd1%'; DELETE FROM Cost_tb WHERE CostID = '9711'");
        }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        // The account card from its menu item, moved to account id as a user does: its number typed in txtPosition.
        static frmAccountRecords OpenAccount(string id)
        {
            frmMain.get_main.بطاقاتالحساباتToolStripMenuItem.PerformClick();
            Application.DoEvents();
            var card = frmMain.get_main.MdiChildren.OfType<frmAccountRecords>().Single();
            DataTable dt = Get<DataTable>(card, "dt");
            card.txtPosition.Text = (dt.Rows.IndexOf(dt.Rows.Cast<DataRow>().First(r => r["AccID"].ToString() == id)) + 1).ToString();
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(card.txtPosition, new object[] { new KeyEventArgs(Keys.Enter) });
            return card;
        }

        [Fact]
        public void AnAccountIsAddedUnderTheCardOnScreenAndDeletedUnlessItHasEntries()
        {
            var card = OpenAccount("cd1");
            Click(card, "btnNew");
            Assert.Equal("cd1001", Get<TextBox>(card, "txtID").Text);
            Assert.Equal("cd1", Sql("SELECT AccRoot FROM AccountTree_tb WHERE AccName = 'حساب من البطاقة'"));

            Sql("INSERT INTO AccEntrace(Doc, AccID, Debit, Credit) VALUES ('CARD-1', 'cd1001', 5, 0)");
            Click(card, "btnDelete");
            Assert.Contains("لا يمكن حذف الحساب", message);
            Assert.Equal(1L, Sql("SELECT count(*) FROM AccountTree_tb WHERE AccID = 'cd1001'"));

            Sql("DELETE FROM AccEntrace WHERE Doc = 'CARD-1'");
            Click(card, "btnDelete");
            Assert.Equal(0L, Sql("SELECT count(*) FROM AccountTree_tb WHERE AccID = 'cd1001'"));
        }

        [Fact]
        public void ACostCentreIsAddedAndDeletedFromItsCard()
        {
            frmMain.get_main.بطاقاتمركزالكلفةToolStripMenuItem.PerformClick();
            Application.DoEvents();
            var card = frmMain.get_main.MdiChildren.OfType<frmCostEdit>().Single();
            Click(card, "btnNew");
            Assert.Equal("9711", Get<TextBox>(card, "txtID").Text);
            Assert.Equal("مركز من البطاقة", Sql("SELECT CostName FROM Cost_tb WHERE CostID = '9711'"));

            Click(card, "btnDelete");
            Assert.Equal(0L, Sql("SELECT count(*) FROM Cost_tb WHERE CostID = '9711'"));
        }
    }
}
