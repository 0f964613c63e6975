// Journal-voucher templates (frmVocherGenRec): a template made with the form's own buttons is saved
// and shown again by a new window; a second template of the same name is refused; a template applied
// in the journal voucher (its template button) on a new database's item origins and tax types; an
// account ID left without Enter is not kept as typed; the first template deleted after an edit leaves
// the next one shown.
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
    public class VoucherTemplateTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public VoucherTemplateTests()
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

        [Fact]
        public void ATemplateIsSavedShownAgainAndItsNameIsNotTakenTwice()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('vg1', 'مصروف', 'حساب تفصيلي'), ('vg2', 'صندوق', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            string name = "قالب " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var rec = new frmVocherGenRec();
            rec.Show();
            Application.DoEvents();
            Click(rec, "btnNew");
            rec.txtFormName.Text = name;
            Get<TextBox>(rec, "txtDebitAccID").Text = "vg1";
            Get<TextBox>(rec, "txtCreditAccID").Text = "vg2";
            Click(rec, "btnSave");
            Assert.Equal("vg1 vg2", Sql($"SELECT DebitAccID || ' ' || CreditAccID FROM VoucherGenRec_tb WHERE FormName = '{name}'"));
            rec.Close();

            rec = new frmVocherGenRec();
            rec.Show();
            Application.DoEvents();
            Assert.Equal(name, rec.txtFormName.Text);
            Assert.Equal("صندوق", Get<TextBox>(rec, "txtCreditAccName").Text);

            Click(rec, "btnNew");
            rec.txtFormName.Text = name;
            Click(rec, "btnSave");
            Assert.Equal(1L, Sql($"SELECT count(*) FROM VoucherGenRec_tb WHERE FormName = '{name}'"));
            rec.Close();
        }

        [Fact]
        public void ATemplateIsAppliedToTheJournalVoucher()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('vg3', 'إيجار', 'حساب تفصيلي'), ('vg4', 'صندوق', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            string name = "قالب " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Sql($"INSERT INTO VoucherGenRec_tb(ID, FormName, DebitAccID, CreditAccID) SELECT coalesce(max(ID), 0) + 1, '{name}', 'vg3', 'vg4' FROM VoucherGenRec_tb");
            new ALTENIX.BL.Gen().select_books("1", 4, "قيود اختبار", 1);
            new ALTENIX.BL.Gen().loadCard();   // the cards the program caches at login
            // The template picked by name and 75 entered as its amount.
            var pick = new Timer { Interval = 100 };
            pick.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmVoucherGenFormName n && n.dataGridView1.Rows.Count > 0)
                    {
                        n.dataGridView1.CurrentCell = n.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == name).Cells[0];
                        n.btnOK.PerformClick();
                    }
                    else if (f.Modal && f is frmVocherGenAplycs a && a.Visible && Get<TextBox>(a, "txtAmount").Text == "")
                    {
                        Get<TextBox>(a, "txtAmount").Text = "75";
                        Get<Button>(a, "btnFinish").PerformClick();
                    }
            };
            var ent = new frmEntVoucher1();
            try
            {
                ent.Show();
                Application.DoEvents();
                Click(ent, "btnNew");
                pick.Start();
                Click(ent, "btnGenVocher");
                var grid = Get<DataGridView>(ent, "DGV_voucher");
                Assert.Equal("75 vg3,75 vg4", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Where(r => (r.Cells[3].Value ?? "").ToString() != "")
                    .Select(r => (int)Convert.ToDecimal((r.Cells[1].Value ?? "").ToString() + r.Cells[2].Value) + " " + r.Cells[3].Value)));
            }
            finally
            {
                pick.Stop();
                ent.edit = 0;
                ent.Close();
            }
        }

        // An account ID left with Tab or the mouse (not Enter) is not kept as typed: text naming two accounts
        // is cleared, text naming one takes that account's ID and name.
        [Fact]
        public void APartialAccountIDLeftWithoutEnterIsNotKept()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('vgp1', 'مصروف أول', 'حساب تفصيلي'), ('vgp2', 'مصروف ثان', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            var a = new frmVocherGenAplycs();
            try
            {
                a.Show();
                Application.DoEvents();
                var id = Get<TextBox>(a, "txtDebitAccID");
                var leave = a.GetType().GetMethod("txtDebitAccID_Leave", BindingFlags.NonPublic | BindingFlags.Instance);
                id.Text = "vgp";
                leave.Invoke(a, new object[] { id, EventArgs.Empty });
                Assert.Equal("", id.Text);
                id.Text = "gp2";
                leave.Invoke(a, new object[] { id, EventArgs.Empty });
                Assert.Equal("vgp2 مصروف ثان", id.Text + " " + Get<TextBox>(a, "txtDebitAccName").Text);
            }
            finally
            {
                a.Close();
            }
        }

        // After an edit is saved, deleting the template shown first leaves the next one shown (position 1).
        [Fact]
        public void TheFirstTemplateDeletedAfterAnEditLeavesTheNextShown()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            string name = "قالب " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Sql($"INSERT INTO VoucherGenRec_tb(ID, FormName, DebitName, CreditName) SELECT coalesce(min(ID), 1) - 1, '{name}', 'مدين', 'دائن' FROM VoucherGenRec_tb");
            Sql($"INSERT INTO VoucherGenRec_tb(ID, FormName, DebitName, CreditName) SELECT max(ID) + 1, '{name}2', 'مدين', 'دائن' FROM VoucherGenRec_tb");
            var rec = new frmVocherGenRec();
            try
            {
                rec.Show();
                Application.DoEvents();
                Click(rec, "btnfirstest");
                Assert.Equal(name, rec.txtFormName.Text);
                Click(rec, "btnEdit");
                Click(rec, "btnSave");
                Click(rec, "btnDelete");
                Assert.Equal(0L, Sql($"SELECT count(*) FROM VoucherGenRec_tb WHERE FormName = '{name}'"));
                Assert.Equal("1", Get<Button>(rec, "txtPosition").Text);
                Assert.Equal(Sql("SELECT min(ID) FROM VoucherGenRec_tb").ToString(), Get<TextBox>(rec, "txtRecID").Text);
            }
            finally
            {
                rec.Close();
                Sql($"DELETE FROM VoucherGenRec_tb WHERE FormName IN ('{name}', '{name}2')");
            }
        }
    }
}
