// Coupons: a coupon book sold on a sales invoice (frmSaleCopon after the invoice's save), a coupon
// disbursed (frmDeleverCopon, from its menu item) and its movements listed as the document finder
// opens them; the coupon statement (frmCoponStatement) and the coupon items (frmPrdCopon) opened from
// their menu items; the MKR point of sale's invoice browsed by its document (frmMKRPOSBrowse).
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.AllDocument;
using ALTENIX.PL.CoponFolder;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Exercises the coupon forms over rows each test seeds: coupons created by saving a coupon
    /// sales invoice, then disbursed and browsed; a statement that counts and cancels a
    /// disbursement; the coupon-item marks and their toggle; and an MKR point-of-sale invoice
    /// opened by its document. The statement and MKR tests write their data straight through
    /// CoponCls and MKRPOSCls. A timer answers confirmations, closes messages and fills the coupon
    /// range dialog. Forms reached from menu items go through FromMenu, which discards the MDI
    /// instance and shows a standalone one.
    /// </summary>
    public class CoponTests : IDisposable
    {
        // Messages closed, confirmations answered yes, and the coupon dialog given the range 101-103.
        readonly Timer timer = new Timer { Interval = 100 };
        public CoponTests()
        {
            timer.Tick += delegate
            {
                // The range dialog is filled only while its start box is empty, so each opening is
                // filled at most once.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f is frmSaleCopon s && Get<TextBox>(s, "txtStartNo").Text == "")
                    {
                        // 101 to 103 gives three coupons, numbered as the product code, a dash and
                        // the number, as the first assertion shows.
                        Get<TextBox>(s, "txtStartNo").Text = "101";
                        Get<TextBox>(s, "txtEndNo").Text = "103";
                        Get<Button>(s, "btnOk").PerformClick();
                    }
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// Returns the first column of the first row, closing the connection even when the command
        /// throws.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        // The menu item opens its form in the main window (not shown in the tests); the test goes on in
        // one of its own.
        static T FromMenu<T>(ToolStripMenuItem item) where T : Form, new()
        {
            // The click opens the form as a child of the main window, which these tests never
            // show.
            item.PerformClick();
            // Single throws unless exactly one such child is open; it is closed and replaced by a
            // standalone instance of the same type, which new() allows.
            frmMain.get_main.MdiChildren.OfType<T>().Single().Close();
            var f = new T();
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void CouponsSoldOnAnInvoiceAreDisbursedAndListed()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cp1', 'زبون كوبونات', 'فرعي'), ('cp2', 'صندوق', 'فرعي'), ('cp3', 'مبيعات', 'فرعي') ON CONFLICT DO NOTHING");
            // IsCopon true is what the items test later sees as a checked first cell.
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, IsCopon) VALUES ('cpn1', 'كوبون غسيل', 'قطعة', true) ON CONFLICT DO NOTHING");
            // Coupons from an earlier run are removed so the expected list holds only this
            // invoice's three.
            Sql("DELETE FROM Copon_tb WHERE PrdID = 'cpn1'");
            new Gen().select_books("3", 8, "مبيعات كوبونات", 1);
            new Gen().loadCard();

            frmSalesVoucher.frm = null;
            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            Get<TextBox>(inv, "txtCashID").Text = "cp2";
            Get<TextBox>(inv, "txtSalesID").Text = "cp3";
            Click(inv, "btnNew");
            string doc = inv.txtDoc.Text;
            inv.txtAccID.Text = "cp1";
            Get<ComboBox>(inv, "cmbPayWay").SelectedIndex = 1;
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            // One line: coupon item cpn1, quantity 3 at 5 for 15; each of the three coupons is
            // then stored at price 5.
            grid.Rows[0].Cells[1].Value = "cpn1";
            grid.Rows[0].Cells[3].Value = "قطعة";
            grid.Rows[0].Cells[4].Value = 3m;
            grid.Rows[0].Cells[7].Value = 5m;
            grid.Rows[0].Cells[8].Value = 15m;
            Get<CheckBox>(inv, "chkCopon").Checked = true;   // the book sells coupons
            // The save raises the coupon range dialog, which the timer answers.
            Click(inv, "btnSave");
            inv.Close();
            // The coupons created by the save are found by the invoice's document and joined in
            // number order.
            Assert.Equal("cpn1-101 cp1 5,cpn1-102 cp1 5,cpn1-103 cp1 5",
                Sql($"SELECT string_agg(CoponNo || ' ' || AccID || ' ' || Price::int, ',' ORDER BY CoponNo) FROM Copon_tb WHERE Doc = '{doc}'"));

            // Coupon 102 disbursed: it is no longer offered.
            var d = FromMenu<frmDeleverCopon>(frmMain.get_main.صرفالكوبوناتToolStripMenuItem);
            // Searching 102 narrows the grid to the one coupon still open for disbursement.
            d.txtSearch.Text = "102";
            Assert.Equal(1, d.dataGridView1.Rows.Count);
            d.txtRemarks.Text = "صرف";
            d.btnOK.PerformClick();
            // The disbursement is a separate row of kind E for the same coupon number, carrying
            // its own document.
            string cdoc = (string)Sql("SELECT CoponDoc FROM Copon_tb WHERE Kind = 'E' AND CoponNo = 'cpn1-102'");
            Assert.StartsWith("كوبون/", cdoc);
            Assert.Equal("2", Sql("SELECT CoponBalance FROM Copon_tb WHERE Kind = 'E' AND CoponNo = 'cpn1-102'"));
            d.txtSearch.Text = "102";
            // The same search now finds nothing, so a disbursed coupon is not offered again.
            Assert.Equal(0, d.dataGridView1.Rows.Count);
            d.Close();

            // The document finder's view of the disbursement: the coupon's sale and its disbursement.
            var b = new frmDeleverCopon { Isbrows = true, CoponNo = new CoponCls().getCoponToBrows(cdoc).Rows[0][0].ToString() };
            b.Show();
            // In browse mode the form shows the coupon's two movements: the sale, whose cell 7
            // holds the invoice document, then the disbursement, whose cell 8 holds its coupon
            // document.
            Assert.Equal(2, b.dataGridView1.Rows.Count);
            Assert.Equal(doc, b.dataGridView1.Rows[0].Cells[7].Value);
            Assert.Equal(cdoc, b.dataGridView1.Rows[1].Cells[8].Value);
            b.Close();
        }

        [Fact]
        public void TheCouponStatementCountsCouponsInAndOut()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cs1', 'زبون كشف', 'فرعي') ON CONFLICT DO NOTHING");
            // Clearing cs1's coupons makes the statement's counts depend on this test alone.
            Sql("DELETE FROM Copon_tb WHERE AccID = 'cs1'");
            var cpn = new CoponCls();
            // Written through CoponCls directly; the totals row below shows this as two coupons
            // sold to cs1.
            cpn.AddCoponSale("9001", "1", "كشف9/1", DateTime.Today, "cs1", "1", "2", "9", "", "4", "csp", "كوبون كشف");
            // Disburses coupon csp-1 under the document the statement's third row later shows.
            cpn.EXEcuteCopon("cs1", "csp-1", "", "csp", "4", "1", "كوبون/9001", "كوبون كشف", "1");

            var st = FromMenu<frmCoponStatement>(frmMain.get_main.تقريرحركةالكوبوناتToolStripMenuItem);
            Get<TextBox>(st, "txtAccID").Text = "cs1";
            Get<CheckBox>(st, "chkSel").Checked = true;   // executed or not
            Click(st, "btnReload");
            var dgv = Get<DataGridView>(st, "dgv");
            Assert.Equal(4, dgv.Rows.Count);   // two sold, one disbursed, the totals row
            // Row 2 is the disbursement: its document in cell 10 and 1 in cell 4.
            Assert.Equal("كوبون/9001", dgv.Rows[2].Cells[10].Value);
            Assert.Equal(1m, Convert.ToDecimal(dgv.Rows[2].Cells[4].Value));
            // The totals row counts 2 in cell 2 and 1 in cell 3.
            Assert.Equal("2", dgv.Rows[3].Cells[2].Value.ToString());
            Assert.Equal("1", dgv.Rows[3].Cells[3].Value.ToString());

            // Cancelling the disbursement from the statement leaves the coupon to be disbursed again.
            dgv.CurrentCell = dgv.Rows[2].Cells[5];
            // The cancel acts on the current cell's row, set just above to the disbursement.
            Click(st, "btnUnPostAll");
            // count(*) comes back as a 64-bit integer, hence 0L: the kind E row is gone.
            Assert.Equal(0L, Sql("SELECT count(*) FROM Copon_tb WHERE Kind = 'E' AND CoponNo = 'csp-1'"));
            // getCoponToDelevery finds csp-1 again, so it can be disbursed anew.
            Assert.Equal(1, cpn.getCoponToDelevery("csp-1").Rows.Count);
            st.Close();
        }

        [Fact]
        public void TheCouponItemsListMarksItems()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, IsCopon) VALUES ('cpi1', 'كوبون مادة', 'قطعة', true), ('cpi2', 'مادة عادية', 'قطعة', false) ON CONFLICT DO NOTHING");
            var f = FromMenu<frmPrdCopon>(frmMain.get_main.موادالكوبوناتToolStripMenuItem);
            var grid = Get<DataGridView>(f, "dataGridView1");
            // Looks a row up by product code in cell 1; First throws if the code is not in the
            // grid.
            DataGridViewRow row(string code) => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == code);
            Assert.Equal(true, row("cpi1").Cells[0].Value);
            Assert.Equal(false, row("cpi2").Cells[0].Value);
            // The toggle flips every row's mark, so the two products swap.
            Click(f, "btnToggelCheck");
            Assert.Equal(false, row("cpi1").Cells[0].Value);
            Assert.Equal(true, row("cpi2").Cells[0].Value);
            f.Close();
        }

        [Fact]
        public void AnMkrPosInvoiceIsBrowsedByItsDocument()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('mk1', 'صندوق نقطة', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('mkp1', 'قهوة', 'كوب'), ('mkp2', 'شاي', 'كوب') ON CONFLICT DO NOTHING");
            new Gen().loadCard();
            var mkr = new MKRPOSCls();
            // The value read here becomes the invoice's number, and its document is MKR/ followed
            // by it.
            string no = mkr.getMaxALTENIXPosInvoiceHeader().Rows[0][0].ToString();
            string doc = "MKR/" + no;
            mkr.AddALTENIXPosInvoiceHeader(no, "كاشير", "طاولة 1", "1", "1", "3", "13", "0", "12", "mk1", "", "", "", "", "", "", true, doc, "",
                "20", "8", true, "", "السعر 1", "", false, false, false, true, "", "", "0");
            // 2 of mkp1 at 5 for 10 and 1 of mkp2 at 3 for 3 add up to the header's 13.
            mkr.AddALTENIXPosDetales(no, "mkp1", "2", "5", "10", "كوب", "0", "0", doc, "", "mk1", "", true, false);
            mkr.AddALTENIXPosDetales(no, "mkp2", "1", "3", "3", "كوب", "0", "0", doc, "", "mk1", "", true, false);
            // The finder's search must find the header before the browse form opens on the same
            // document.
            Assert.Equal(1, new DocumentBrows().SearchMKRPOSInvoice(doc).Rows.Count);

            var b = new frmMKRPOSBrowse { SearchDoc = doc };
            b.Show();
            Application.DoEvents();
            // The form loads the invoice from SearchDoc and shows its number in the toolbar box.
            Assert.Equal(no, Get<ToolStripTextBox>(b, "txtVocherNo").Text);
            Assert.Equal(3, b.DGV_voucher.Rows.Count);   // two lines and the totals row
            // The first line shows the product's name from Product_tb rather than its code.
            Assert.Equal("قهوة", b.DGV_voucher.Rows[0].Cells[1].Value);
            Assert.Equal(12m, Convert.ToDecimal(Get<ToolStripTextBox>(b, "lblGenTotal").Text));   // 13 less the discount
            Assert.Equal("20", Get<ToolStripTextBox>(b, "lblPayAmt").Text);
            b.Close();
        }
    }
}
