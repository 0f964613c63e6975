// The checks every posting form runs before it posts (Gen.CalCardValidate): a journal voucher whose
// lines don't balance is refused with the difference, and with the stock setting "serial number
// required" on, a sales invoice of an item with no serial number is refused.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    public class PostChecksTests : IDisposable
    {
        // The confirmations are answered yes; the messages are kept and closed.
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Every message box text in the order seen; the asserts search the whole list instead of
        /// reading only the last one.
        /// </summary>
        readonly List<string> messages = new List<string>();
        public PostChecksTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK ok) { messages.Add(ok.lblText.Text); f.BeginInvoke((MethodInvoker)f.Close); }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// A control by field name through reflection, private fields included; an unknown name or
        /// wrong type throws.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// The handler runs inside PerformClick, and DoEvents then runs what it left queued.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// One scalar on its own connection, closed in the finally whatever happens.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AnUnbalancedVoucherIsRefusedWithItsDifference()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pc1', 'صندوق', 'فرعي'), ('pc2', 'بنك', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("1", 4, "قيود اختبار", 1);
            new Gen().loadCard();

            var ent = new frmEntVoucher1();
            ent.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ent, "DGV_voucher");
            Click(ent, "btnNew");
            string doc = ent.txtDoc.Text;
            // Line one debits 100 to pc1 and line two credits 60 to pc2, in cells 1 and 2; 100 −
            // 60 = 40 is the difference the refusal must name.
            grid.Rows[0].Cells[1].Value = 100m; grid.Rows[0].Cells[3].Value = "pc1";
            grid.Rows[1].Cells[2].Value = 60m; grid.Rows[1].Cells[3].Value = "pc2";
            Click(ent, "btnSave");
            Assert.Contains(messages, m => m.StartsWith("عدم توازن قيد اليومية الفارق 40"));
            Assert.NotEqual("مرحل", Sql($"SELECT Post FROM Ent_tb WHERE Doc = '{doc}'"));
            ent.Close();
        }

        [Fact]
        public void AnItemWithNoSerialNumberIsRefusedWhenSerialNumbersAreRequired()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pc3', 'زبون', 'فرعي'), ('pc4', 'مبيعات', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('pcs1', 'جهاز', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();
            // Turns serial numbers on in the store settings; the finally turns them off even when
            // an assertion fails, so other tests are not refused.
            Sql("UPDATE StorSetting_tb SET chkSnNes = true");
            try
            {
                var inv = new frmSalesVoucher();
                inv.Show();
                Application.DoEvents();
                var grid = Get<DataGridView>(inv, "DGV_voucher");
                // The sales account is set before New.
                Get<TextBox>(inv, "txtSalesID").Text = "pc4";
                Click(inv, "btnNew");
                string doc = inv.txtDoc.Text;
                inv.txtAccID.Text = "pc3";
                Get<ComboBox>(inv, "cmbPayWay").SelectedIndex = 1;   // on account
                grid.Rows[0].Cells[1].Value = "pcs1"; grid.Rows[0].Cells[3].Value = "قطعة";
                // One piece at 70 with a line total of 70, that is 1 × 70.
                grid.Rows[0].Cells[4].Value = 1m; grid.Rows[0].Cells[7].Value = 70m; grid.Rows[0].Cells[8].Value = 70m;
                Click(inv, "btnSave");
                // The refusal names the item's code, pcs1.
                Assert.Contains("الرقم التسلسلي الزامي للمادة pcs1", messages);
                Assert.NotEqual("مرحل", Sql($"SELECT Post FROM Sales_tb WHERE Doc = '{doc}'"));
                inv.Close();
            }
            finally { Sql("UPDATE StorSetting_tb SET chkSnNes = false"); }
        }
    }
}
