// The debit note (frmDebitNote), driven through its own buttons: a note with its tax is saved and
// posted, found again by moving back to it, edited and deleted; its cost centre button edits the
// debit notes' own cost centre setting.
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
    public class DebitNoteTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public DebitNoteTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f is frmCostSettingInVoucher c) { c.Controls.OfType<TextBox>().First().Text = "dn-cost"; c.Controls.OfType<Button>().First().PerformClick(); }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        static void Click(Form f, string button) { ((Button)f.GetType().GetField(button).GetValue(f)).PerformClick(); Application.DoEvents(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ANoteWithItsTaxIsSavedPostedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('dn1', 'عميل', 'حساب تفصيلي'), ('dn2', 'ايرادات أخرى', 'حساب تفصيلي'), ('dn3', 'ضريبة', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new DebitNot().create_new_Debit_note_book(1, "اشعارات مدينة", "1");
            new Gen().loadCard();
            var note = new frmDebitNote();
            note.Show();
            Application.DoEvents();
            note.txtDocName.Text = "DN"; note.txtTaxID.Text = "dn3"; note.txtTax.Text = "15";

            Click(note, "btnNew");
            string doc = note.txtDoc.Text;
            Assert.StartsWith("DN1/", doc);
            note.txtAccID.Text = "dn1"; note.txtAccID1.Text = "dn2"; note.txtAmount.Text = "100"; note.txtTaxAmunt.Text = "15";
            Click(note, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM DebitNot_tb WHERE Doc = '{doc}'"));
            Assert.Equal("dn1 115 0,dn2 0 100,dn3 0 15", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));

            Click(note, "btnNew");
            note.txtAccID.Text = "dn1"; note.txtAccID1.Text = "dn2"; note.txtAmount.Text = "50";
            Click(note, "btnSave");
            Click(note, "btnBack");
            Assert.Equal(doc, note.txtDoc.Text);
            Assert.Equal(100m, Convert.ToDecimal(note.txtAmount.Text));
            Assert.Equal(15m, Convert.ToDecimal(note.txtTaxAmunt.Text));

            // Edited (the posted note is unposted first, then posted again): the amount becomes 200.
            Click(note, "btnEdit");
            note.txtAmount.Text = "200"; note.txtTaxAmunt.Text = "30";
            Click(note, "btnSave");
            Assert.Equal(460m, Convert.ToDecimal(Sql($"SELECT sum(Debit + Credit) FROM AccEntrace WHERE Doc = '{doc}' AND coalesce(InRecycle, 'no') = 'no'")));

            Click(note, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM DebitNot_tb WHERE Doc = '{doc}'"));
            note.Close();
        }

        // The cost centre button edits the debit notes' own setting, the one their save reads.
        [Fact]
        public void TheCostCentreButtonSetsTheDebitNotesSetting()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new DebitNot().create_new_Debit_note_book(1, "اشعارات مدينة", "1");
            var note = new frmDebitNote();
            note.Show();
            Application.DoEvents();
            try
            {
                ((TabControl)note.btnCostSetting.Parent.Parent).SelectedTab = (TabPage)note.btnCostSetting.Parent;
                Click(note, "btnCostSetting");
                Assert.Equal("DebitNot", Sql($"SELECT VocherName FROM CostSettingInVoucher_tb WHERE CostID = 'dn-cost' AND BookNo = '{note.txtBookNo.Text}'"));
            }
            finally
            {
                Sql("DELETE FROM CostSettingInVoucher_tb WHERE CostID = 'dn-cost'");
                note.Close();
            }
        }
    }
}
