// The tax invoice to the project owner (frmOwnerInv), driven through its own buttons: an invoice with
// two lines is saved, found again by moving back to it, edited and deleted; an invoice without a
// project gives the code's own message.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    public class OwnerInvoiceTests : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the test thread's loop, which keeps running inside a
        /// modal dialog, so the boxes raised by a button handler are answered while the click is
        /// still under way.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Holds the text of the last message box seen, overwritten by each new one; the second
        /// test reads it after a save that is refused for lacking a project.
        /// </summary>
        string message = "";
        public OwnerInvoiceTests()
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

        /// <summary>
        /// Gets a form's control by field name through reflection, private fields included; an
        /// unknown name or a wrong type throws.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// The click runs its handler at once, and DoEvents then drains what it queued before the
        /// test goes on.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// One scalar query on its own connection, closed in the finally whether the command
        /// succeeds or throws.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ANewInvoiceStartsWithoutThePaymentOfTheInvoiceShown()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('oin1', 'مالك المبنى', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Project_gen_tb(ProjectName) SELECT 'المبنى' WHERE NOT EXISTS (SELECT 1 FROM Project_gen_tb WHERE ProjectName = 'المبنى')");
            new Gen().loadCard();

            var inv = new frmOwnerInv();
            inv.Show();
            Application.DoEvents();
            // btnNew puts the new invoice's number in txtID, which is read next and used as SaleID
            // in the queries.
            Click(inv, "btnNew");
            string id = Get<TextBox>(inv, "txtID").Text;
            Get<TextBox>(inv, "txtPrj").Text = "المبنى";
            Get<TextBox>(inv, "txtEntNo").Text = "1";
            Get<TextBox>(inv, "txtAccID").Text = "oin1";
            Get<DataGridView>(inv, "dataGridView1").Rows[0].Cells[4].Value = "1000";
            // The first invoice gets a payment of 200, so the next new invoice can be checked for
            // not carrying it over.
            Get<TextBox>(inv, "txtPayDown").Text = "200";
            Click(inv, "btnSave");
            Assert.Equal(200m, Convert.ToDecimal(Sql($"SELECT PayDown FROM OwnerInv_tb WHERE SaleID = {id}")));

            Click(inv, "btnNew");
            string id2 = Get<TextBox>(inv, "txtID").Text;
            // The invoice made by the second New must hold 0, not the 200 still entered on the
            // first one.
            Assert.Equal(0m, Convert.ToDecimal(Sql($"SELECT PayDown FROM OwnerInv_tb WHERE SaleID = {id2}")));
            inv.Close();
            // Lines are removed before their invoices, for both ids in one batch, so no line is
            // left pointing at a removed invoice.
            Sql($"DELETE FROM OwnerInvDet_tb WHERE SaleID IN ({id}, {id2}); DELETE FROM OwnerInv_tb WHERE SaleID IN ({id}, {id2})");
            Sql("DELETE FROM Project_gen_tb WHERE ProjectName = 'المبنى'");
        }

        [Fact]
        public void AnInvoiceWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('oin1', 'مالك المبنى', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Project_gen_tb(ProjectName) SELECT 'المبنى' WHERE NOT EXISTS (SELECT 1 FROM Project_gen_tb WHERE ProjectName = 'المبنى')");
            new Gen().loadCard();

            var inv = new frmOwnerInv();
            inv.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(inv, "dataGridView1");

            Click(inv, "btnNew");
            // Saved with no project on purpose; the timer closes the refusal and keeps its text in
            // message.
            Click(inv, "btnSave");
            Assert.Contains("يجب تحديد اسم المشروع", message);

            // The refused save leaves the same new invoice open, so its number is read now and the
            // fields are filled on it.
            string id = Get<TextBox>(inv, "txtID").Text;
            Get<TextBox>(inv, "txtPrj").Text = "المبنى";
            Get<TextBox>(inv, "txtEntNo").Text = "1";
            Get<TextBox>(inv, "txtAccID").Text = "oin1";
            grid.Rows[0].Cells[1].Value = "المرحلة الأولى"; grid.Rows[0].Cells[4].Value = "1000";
            grid.Rows[1].Cells[1].Value = "أعمال اضافية"; grid.Rows[1].Cells[4].Value = "500";
            Click(inv, "btnSave");
            // 1000 + 500 = 1500 over the two lines.
            Assert.Equal(1500m, Convert.ToDecimal(Sql($"SELECT sum(Amount) FROM OwnerInvDet_tb WHERE SaleID = {id}")));
            Assert.Equal("المبنى", Sql($"SELECT Project FROM OwnerInv_tb WHERE SaleID = {id}"));

            // Moving to the first invoice and back to the last reloads the screen from what was
            // saved.
            Click(inv, "btnfirstest");
            Click(inv, "btnLastest");
            Assert.Equal(id, Get<TextBox>(inv, "txtID").Text);
            Assert.Equal("أعمال اضافية", grid.Rows[1].Cells[1].Value.ToString());

            Click(inv, "btnEdit");
            grid.Rows[1].Cells[4].Value = "700";
            Click(inv, "btnSave");
            // After the edit: 1000 + 700 = 1700.
            Assert.Equal(1700m, Convert.ToDecimal(Sql($"SELECT sum(Amount) FROM OwnerInvDet_tb WHERE SaleID = {id}")));

            Click(inv, "btnDelete");
            // Zero means the row is gone, not marked; 0L because count(*) must come back as a
            // 64-bit value to match.
            Assert.Equal(0L, Sql($"SELECT count(*) FROM OwnerInv_tb WHERE SaleID = {id}"));
            inv.Close();
            Sql("DELETE FROM Project_gen_tb WHERE ProjectName = 'المبنى'");   // not left behind: past five projects the trial copy saves no project card
        }
    }
}
