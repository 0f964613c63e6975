// Two windows from their menu items show captions a user can read: the stock-in order names its debit and
// credit account boxes beside them, and the receipt notes' invoicing names its buttons and list in Arabic.
// Needs scripts/db-up.sh first and an X display.
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    public class CaptionsTests
    {
        // The label nearest to the right of a box on its row: the forms read right to left.
        static string Caption(Form f, string box)
        {
            var c = (Control)f.GetType().GetField(box, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            return c.Parent.Controls.OfType<Label>().Where(l => l.Visible && l.Top == c.Top && l.Left > c.Left).OrderBy(l => l.Left).First().Text;
        }

        [Fact]
        public void TheStockInOrderAndTheReceiptNotesInvoicingAreCaptioned()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("13", 2, "أوامر إدخال اختبار", 1);
            new Gen().loadCard();
            frmMain.get_main.Show();
            frmMain.get_main.أمرادخالToolStripMenuItem.PerformClick();
            var ord = frmMain.get_main.storIn;
            Application.DoEvents();
            Assert.Equal("الحساب المدين", Caption(ord, "txtAccID1"));
            Assert.Equal("الحساب الدائن", Caption(ord, "txtAccID"));
            ord.Close();

            frmMain.get_main.فوترةسنداتالاستلامToolStripMenuItem.PerformClick();
            var f = frmSupDelyInvoiced.get_dely;
            var search = (Button)f.Controls.Find("btnSearch", true)[0];
            search.PerformClick(); Application.DoEvents();
            Assert.Equal("اعادة تحميل", search.Text);
            Assert.Equal("مباشرة الفوترة", f.Controls.Find("btnInvoice", true)[0].Text);
            Assert.Equal("المستند", f.dataGridView1.Columns["Doc"].HeaderText);
            f.Close();
            frmMain.get_main.Hide();   // later tests' forms don't open inside it
        }
    }
}
