// The project payment (frmPrjPayment), driven through its own buttons: a new payment gets the next
// number of its book and its document key, an empty project gives the code's own message, and a
// payment of a project's completion is saved and posted with balanced journal lines, found again
// by moving back to it, listed by its menu item's list, edited and deleted.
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
    public class ProjectPaymentTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        string message = "";
        public ProjectPaymentTests()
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
        public void APaymentIsNumberedSavedPostedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("21", 7, "دفعات اختبار", 1);
            Sql("SELECT setPrjPaymentOption('7', 'دفعة مشروع')");
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) SELECT 'ppa' || n, 'حساب دفعات ' || n, 'حساب تفصيلي' FROM generate_series(1, 7) n ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Project_gen_tb(ProjectName) SELECT 'مشروع الدفعات' WHERE NOT EXISTS (SELECT 1 FROM Project_gen_tb WHERE ProjectName = 'مشروع الدفعات')");   // the project card
            new Gen().loadCard();   // the cards the program caches at login
            long before = Convert.ToInt64(Sql("SELECT count(*) FROM PrjPayment_tb WHERE BookNo = 7"));

            var pay = new frmPrjPayment();
            pay.Show();
            Application.DoEvents();
            // Save waits for New or Edit: on no payment its empty journal grid threw and closed every window.
            Assert.False(Get<Button>(pay, "btnSave").Enabled);

            Click(pay, "btnNew");
            Assert.Equal(before + 1, Convert.ToInt64(Sql("SELECT count(*) FROM PrjPayment_tb WHERE BookNo = 7")));
            Assert.Equal((before + 1).ToString(), Get<TextBox>(pay, "txtEntNo").Text);
            Assert.Equal("دفعة مشروع7/" + (before + 1), pay.txtDoc.Text);

            Click(pay, "btnSave");
            Assert.Contains("المشروع غير محدد", message);

            // Every account of the payment is set, the project is worth 100,000 and is 10% done.
            Get<TextBox>(pay, "btnPrj").Text = "مشروع الدفعات";
            for (int i = 1; i <= 7; i++) Get<TextBox>(pay, "txtAccID" + i).Text = "ppa" + i;
            Get<TextBox>(pay, "txtPrjVal").Text = "100000";
            Get<TextBox>(pay, "txtCurentPrev").Text = "10";
            Click(pay, "btnSave");
            string doc = pay.txtDoc.Text;
            Assert.Equal("مرحل", Sql($"SELECT Post FROM PrjPayment_tb WHERE Doc = '{doc}'"));
            decimal debit = Convert.ToDecimal(Sql($"SELECT sum(Debit) FROM AccEntrace WHERE Doc = '{doc}'"));
            Assert.True(debit > 0);
            Assert.Equal(debit, Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE Doc = '{doc}'")));

            Click(pay, "btnfirstest");
            Click(pay, "btnLastest");
            Assert.Equal(doc, pay.txtDoc.Text);
            Assert.Equal("مشروع الدفعات", Get<TextBox>(pay, "btnPrj").Text);

            Click(pay, "btnEdit");
            Get<TextBox>(pay, "txtCurentPrev").Text = "20";
            Click(pay, "btnSave");
            decimal debit2 = Convert.ToDecimal(Sql($"SELECT sum(Debit) FROM AccEntrace WHERE Doc = '{doc}'"));
            Assert.Equal(2 * debit, debit2, 1);   // twice the completion, to the cent's rounding
            Assert.Equal(debit2, Convert.ToDecimal(Sql($"SELECT sum(Credit) FROM AccEntrace WHERE Doc = '{doc}'")));

            // The list its menu item opens shows it, once بحث is pressed.
            frmMain.get_main.Show();
            frmMain.get_main.toolStripMenuItem110.PerformClick();
            var list = frmMain.get_main.MdiChildren.OfType<PL.AllDocument.frmAllPrjPayment>().Single();
            list.btnSearch.PerformClick();
            Assert.Contains(doc, list.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["المستند"].Value.ToString()));
            list.Close();
            frmMain.get_main.Hide();   // later tests' forms don't open inside it

            Click(pay, "btnDelete");
            Assert.Equal(0L, Sql($"SELECT count(*) FROM PrjPayment_tb WHERE Doc = '{doc}'"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}'"));
            pay.Close();
            Sql("DELETE FROM Project_gen_tb WHERE ProjectName = 'مشروع الدفعات'");   // not left behind: past five projects the trial copy saves no project card
        }

        [Fact]
        public void APaymentWithNoProjectIsNotWrittenAndDeletingTheFirstShowsTheNext()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("21", 18, "دفعات حذف", 1);
            Sql("SELECT setPrjPaymentOption('18', 'دفعة حذف')");
            new Gen().loadCard();
            var pay = new frmPrjPayment();
            pay.Show();
            Application.DoEvents();
            try
            {
                Click(pay, "btnNew");
                string first = pay.txtDoc.Text;
                // Refused for its missing project, the payment keeps its stored remarks.
                Get<TextBox>(pay, "txtRemarks").Text = "بلا مشروع";
                Click(pay, "btnSave");
                Assert.Contains("المشروع غير محدد", message);
                Assert.Equal("", Sql($"SELECT coalesce(Remarks, '') FROM PrjPayment_tb WHERE Doc = '{first}'"));
                Click(pay, "btnExit");

                Click(pay, "btnNew");
                string second = pay.txtDoc.Text;
                Click(pay, "btnExit");
                Click(pay, "btnfirstest");
                Assert.Equal(first, pay.txtDoc.Text);
                Click(pay, "btnDelete");
                Assert.Equal(0L, Sql($"SELECT count(*) FROM PrjPayment_tb WHERE Doc = '{first}'"));
                Assert.Equal(second, pay.txtDoc.Text);
                Assert.True(Get<Button>(pay, "btnDelete").Enabled);
                pay.Close();
            }
            finally
            {
                Sql("DELETE FROM AccEntrace WHERE Doc IN (SELECT Doc FROM PrjPayment_tb WHERE BookNo = 18)");
                Sql("DELETE FROM PrjPayment_tb WHERE BookNo = 18");
            }
        }

        [Fact]
        public void AContractorsPaymentBalancesWithTaxIncludedAndAfterItIsUnticked()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("21", 17, "دفعات ضريبة", 1);
            Sql("SELECT setPrjPaymentOption('17', 'دفعة ضريبة')");
            new Gen().loadCard();
            var pay = new frmPrjPayment();
            pay.Show();
            Application.DoEvents();
            try
            {
                Click(pay, "btnNew");
                // A contractor's stage of 12.5% of 100,000 with tax 15% included and a 10% guarantee.
                Get<RadioButton>(pay, "rdbCont").Checked = true;
                Get<CheckBox>(pay, "ActiveCallBalance").Checked = true;
                Get<CheckBox>(pay, "chkIncludeTax").Checked = true;
                foreach (var (box, value) in new[] { ("txtPrjVal", "100000"), ("txtConsPerce", "0"), ("txtPrevPrec", "0"), ("txtCurentPrev", "12.5"), ("txtTax", "15"), ("txtKafala", "10"), ("txtAdv", "0") })
                    Get<TextBox>(pay, box).Text = value;
                var balance = typeof(frmPrjPayment).GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance);
                balance.Invoke(pay, null);
                Assert.Equal(Convert.ToDecimal(Get<TextBox>(pay, "txtDebitTotal").Text), Convert.ToDecimal(Get<TextBox>(pay, "txtCreditTotal").Text));
                Assert.Equal(0m, Convert.ToDecimal(Get<TextBox>(pay, "txtDiff").Text));

                // Unticked, the tax is no longer split out of the guarantee.
                Get<CheckBox>(pay, "chkIncludeTax").Checked = false;
                balance.Invoke(pay, null);
                Assert.Equal(Convert.ToDecimal(Get<TextBox>(pay, "txtDebitTotal").Text), Convert.ToDecimal(Get<TextBox>(pay, "txtCreditTotal").Text));
                Assert.Equal(0m, Convert.ToDecimal(Get<TextBox>(pay, "txtDiff").Text));
                pay.Close();
            }
            finally
            {
                Sql("DELETE FROM AccEntrace WHERE Doc IN (SELECT Doc FROM PrjPayment_tb WHERE BookNo = 17)");
                Sql("DELETE FROM PrjPayment_tb WHERE BookNo = 17");
            }
        }
    }
}
