// Posting a whole book at once (frmPostEnt) from the sales invoice: a saved invoice is unposted with the
// book's unpost-all button, then posted again with its post-all button, the dialog answered as a user does.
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
    public class PostEntTests : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer, ticking on this thread's loop while a handler waits in a modal
        /// dialog.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        public PostEntTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmPostEnt p) p.Controls.OfType<Button>().First().PerformClick();
                    else if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// A control by field name, private fields included; an unknown name or wrong type throws.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// The handler runs inside PerformClick, and DoEvents then runs what it left queued.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }
        // The book's buttons sit on a tab page that is not shown, so their handlers are run as the click runs them.
        static void Handler(Form f, string name) { f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty }); Application.DoEvents(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ASalesBookIsUnpostedAndPostedAgainThroughTheDialog()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pe1', 'زبون', 'فرعي'), ('pe2', 'صندوق', 'فرعي'), ('pe3', 'مبيعات', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('pep1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 6, "مبيعات ترحيل", 1);
            new Gen().loadCard();

            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            // The cash and sales accounts are set before New.
            Get<TextBox>(inv, "txtCashID").Text = "pe2";
            Get<TextBox>(inv, "txtSalesID").Text = "pe3";
            Click(inv, "btnNew");
            string doc = inv.txtDoc.Text;
            inv.txtAccID.Text = "pe1";
            Get<ComboBox>(inv, "cmbPayWay").SelectedIndex = 1;
            grid.Rows[0].Cells[1].Value = "pep1";
            grid.Rows[0].Cells[3].Value = "قطعة";
            grid.Rows[0].Cells[4].Value = 3m;
            grid.Rows[0].Cells[7].Value = 10m;
            // 3 pieces at 10 make the line total of 30.
            grid.Rows[0].Cells[8].Value = 30m;
            Click(inv, "btnSave");
            // The save alone posts the invoice, so the book-wide buttons start from a posted
            // invoice.
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Sales_tb WHERE Doc = '{doc}'"));

            // The timer answers the confirmation and the whole-book dialog that this handler
            // opens.
            Handler(inv, "btnUnPostAll_Click");
            Assert.Equal("غير مرحل", Sql($"SELECT Post FROM Sales_tb WHERE Doc = '{doc}'"));
            // No live (InRecycle = 'no') journal line of the invoice is still posted.
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no' AND post = 'مرحل'"));

            Handler(inv, "btnPost_Click");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Sales_tb WHERE Doc = '{doc}'"));
            // IS DISTINCT FROM also counts lines whose post is null, so zero means every live line
            // is posted.
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no' AND post IS DISTINCT FROM 'مرحل'"));
            inv.Close();
        }
    }
}
