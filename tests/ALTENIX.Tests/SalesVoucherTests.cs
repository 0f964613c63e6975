// The sales invoice (frmSalesVoucher), driven through its own buttons: an invoice made with two lines
// is saved and posted, found again by moving back to it, edited and deleted; the customer points
// settings (frmPointSettings, from its menu item) saved and read back; Ctrl+D asking once to duplicate an invoice;
// a close cancelled at the unsaved-edits question keeping the invoice as the shared one.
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
    public class SalesVoucherTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public SalesVoucherTests()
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

        static void Line(DataGridView grid, int row, string item, decimal qty, decimal price)
        {
            grid.Rows[row].Cells[1].Value = item;
            grid.Rows[row].Cells[3].Value = "قطعة";
            grid.Rows[row].Cells[4].Value = qty;
            grid.Rows[row].Cells[7].Value = price;
            grid.Rows[row].Cells[8].Value = qty * price;
        }

        [Fact]
        public void AnInvoiceWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sv1', 'زبون', 'فرعي'), ('sv2', 'صندوق', 'فرعي'), ('sv3', 'مبيعات', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('svp1', 'مادة 1', 'قطعة'), ('svp2', 'مادة 2', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();   // the cards the program caches at login

            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            Get<TextBox>(inv, "txtCashID").Text = "sv2";
            Get<TextBox>(inv, "txtSalesID").Text = "sv3";

            Click(inv, "btnNew");
            string doc = inv.txtDoc.Text;
            inv.txtAccID.Text = "sv1";
            Get<ComboBox>(inv, "cmbPayWay").SelectedIndex = 1;   // on account
            Line(grid, 0, "svp1", 2, 10);
            Line(grid, 1, "svp2", 1, 30);
            Click(inv, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Sales_tb WHERE Doc = '{doc}'"));
            Assert.Equal("svp1 2 10,svp2 1 30", Sql($"SELECT string_agg(PrdID || ' ' || QtyOut1::int || ' ' || PriceOut1::int, ',' ORDER BY PrdID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NOT NULL"));
            // The customer owes the invoice's total and the sales account takes it.
            Assert.Equal("sv1 50 0,sv3 0 50", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND AccID IS NOT NULL AND Debit + Credit <> 0"));

            // A second invoice saved, then back to the first.
            Click(inv, "btnNew");
            Assert.NotEqual(doc, inv.txtDoc.Text);
            inv.txtAccID.Text = "sv1";
            Line(grid, 0, "svp2", 1, 5);
            Click(inv, "btnSave");
            Click(inv, "btnBack");
            Assert.Equal(doc, inv.txtDoc.Text);
            Assert.Equal("svp1", grid.Rows[0].Cells[1].Value);
            Assert.Equal("svp2", grid.Rows[1].Cells[1].Value);

            // Edited: the first line's quantity becomes 5 (the posted invoice is unposted first, then posted again).
            Click(inv, "btnEdit");
            Line(grid, 0, "svp1", 5, 10);
            Click(inv, "btnSave");
            Assert.Equal(5, Convert.ToInt32(Sql($"SELECT QtyOut1 FROM AccEntrace WHERE Doc = '{doc}' AND PrdID = 'svp1' AND InRecycle = 'no'")));
            Assert.Equal(80m, Convert.ToDecimal(Sql($"SELECT Debit FROM AccEntrace WHERE Doc = '{doc}' AND AccID = 'sv1'")));

            Click(inv, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Sales_tb WHERE Doc = '{doc}'"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no'"));
            inv.Close();
        }

        [Fact]
        public void AnInvoiceTakesTheCustomerAndLinesOfAQuotation()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sv1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('svp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Qutation_tb(ID, VoucherNo, BookNo, Doc, AccID, VoucherDate, Project) VALUES (9002, 1, 6, 'qt9002', 'sv1', current_date, 'مشروع الاختبار') ON CONFLICT DO NOTHING");
            Sql("UPDATE Qutation_tb SET IsExecuted = false WHERE ID = 9002; DELETE FROM QutationDetail_tb WHERE Doc = 'qt9002'; " +
                "INSERT INTO QutationDetail_tb(ID, Doc, PrdID, Unit, Qty1, Price) VALUES (9002, 'qt9002', 'svp1', 'قطعة', 4, 6)");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();
            // The quotation picker is answered with quotation 9002.
            var pick = new Timer { Interval = 100 };
            pick.Tick += delegate
            {
                foreach (var b in Application.OpenForms.OfType<frmSearchQutaionSalesOrder>().Where(f => f.Modal && f.IsHandleCreated).ToList())
                    b.BeginInvoke((MethodInvoker)delegate
                    {
                        b.dataGridView1.CurrentCell = b.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[5].Value?.ToString() == "9002").Cells[0];
                        b.btnOK.PerformClick();
                    });
            };
            pick.Start();
            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            try
            {
                Click(inv, "btnFromQutation");
                Assert.Equal("sv1", inv.txtAccID.Text);
                var line = Get<DataGridView>(inv, "DGV_voucher").Rows[0];
                Assert.Equal("svp1 4 6.00 مشروع الاختبار", string.Join(" ", new[] { 1, 4, 7, 15 }.Select(i => line.Cells[i].FormattedValue)));
            }
            finally { pick.Stop(); inv.Close(); }
        }

        [Fact]
        public void PointSettingsAreSavedAndReadBack()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var main = frmMain.get_main;
            main.Show();
            Func<frmPointSettings> open = () =>
            {
                main.اعداداتنظامالنقاطToolStripMenuItem.PerformClick();
                var f = main.MdiChildren.OfType<frmPointSettings>().Single();
                Application.DoEvents();
                return f;
            };
            try
            {
                var set = open();
                Get<CheckBox>(set, "chkActive").Checked = true;
                Get<TextBox>(set, "txtAmount").Text = "1500";
                Get<TextBox>(set, "txtPoint").Text = "10";
                Click(set, "btnSave");
                Assert.Equal("true 1500 10", Sql("SELECT PointActive || ' ' || Amount::int || ' ' || Point::int FROM PointSystem_tb"));

                // Read back as the company's format shows it, and saved again as shown.
                set = open();
                Assert.True(Get<CheckBox>(set, "chkActive").Checked);
                Assert.Equal(1500m, decimal.Parse(Get<TextBox>(set, "txtAmount").Text, System.Globalization.NumberStyles.Number));
                Get<CheckBox>(set, "chkActive").Checked = false;
                Click(set, "btnSave");
                Assert.Equal("false 1500 10", Sql("SELECT PointActive || ' ' || Amount::int || ' ' || Point::int FROM PointSystem_tb"));
            }
            finally { Sql("DELETE FROM PointSystem_tb"); main.Hide(); }   // back to the scheme never set; later tests' forms don't open inside the main window
        }

        // A line's value typed in column 8 while its quantity is 0 leaves the price as it is instead of
        // dividing by the zero quantity.
        [Fact]
        public void ValueTypedOnALineWithQuantityZeroLeavesThePrice()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('svp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();
            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            inv.edit = 1;
            Line(grid, 0, "svp1", 0, 10);
            grid.Rows[0].Cells[8].Value = 100;
            grid.CurrentCell = grid.Rows[0].Cells[8];
            inv.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inv, null);
            Assert.Equal(10m, Convert.ToDecimal(grid.Rows[0].Cells[7].FormattedValue.ToString()));
            inv.edit = 0;
            inv.Close();
        }

        // A new line of a product taxed on its margin, with its own rate of 5 while the general rate is 15:
        // the margin (here the whole value, the product having no purchase cost) is taken out of its tax at
        // the product's rate and taxed at it, 240 / 1.05 * 5% = 11.43, and tax 2 (10%) on the full value is
        // added to the line's tax, 24 + 11.43.
        [Fact]
        public void TheMarginOfANewLineIsTaxedAtTheProductsRate()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, TaxProfitmargin, prdTax) VALUES ('svpm', 'مادة هامش', 'قطعة', true, 5) ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();
            var inv = new frmSalesVoucher();
            try
            {
                inv.Show();
                Application.DoEvents();
                var grid = Get<DataGridView>(inv, "DGV_voucher");
                void Set(string name, object value) => inv.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(inv, value);
                Set("tax1Enable", true); Set("PorFix1", "نسبة مئوية"); Set("PercentValue1", "15"); Set("TaxType1", "");
                Set("tax2Enable", true); Set("PorFix2", "نسبة مئوية"); Set("PercentValue2", "10"); Set("TaxType2", "");
                inv.edit = 1;
                Line(grid, 0, "svpm", 2, 120);
                foreach (int c in new[] { 9, 10, 11, 20 }) grid.Rows[0].Cells[c].Value = DBNull.Value;   // a fresh line: no discount, tax or serial
                grid.CurrentCell = grid.Rows[0].Cells[4];
                inv.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inv, null);
                Assert.Equal(11.43m, Math.Round((decimal)inv.GetType().GetField("Tax1Amt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(inv), 2));
                Assert.Equal(35.43m, Math.Round(Convert.ToDecimal(grid.Rows[0].Cells[11].FormattedValue.ToString()), 2));
            }
            finally
            {
                inv.edit = 0;
                inv.Close();
                Sql("DELETE FROM Product_tb WHERE ProductCode = 'svpm'");
                new Gen().loadCard();
            }
        }

        // A line whose discount is not a number stops its totals part-way: the line is named in a message.
        [Fact]
        public void ALineWhoseTotalsFailIsNamedInAMessage()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('svp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();
            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(inv, "DGV_voucher");
            inv.get_last_pruch_deteles();   // the lines of the invoice shown, blank ones for an empty book
            inv.edit = 1;
            grid.CurrentCell = grid.Rows[0].Cells[4];
            Line(grid, 0, "svp1", 2, 10);
            grid.Rows[0].Cells[9].Value = "x";
            frmOK ok = frmOK.get_Ok;
            ok.lblText.Text = "";
            inv.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inv, null);
            Assert.EndsWith("السطر رقم 1", ok.lblText.Text);
            inv.edit = 0;
            inv.Close();
        }

        // An account name taken from the suggestions of the journal lines' code column becomes that
        // account's code and name when the cell is left.
        [Fact]
        public void AnAccountNameInTheJournalCodeColumnBecomesItsCode()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sv5', 'أجور الشحن', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();
            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            var lines = Get<DataGridView>(inv, "dataGridView1");
            inv.get_last_pruch_deteles();   // the lines of the invoice shown, blank ones for an empty book
            inv.edit = 1;
            lines.CurrentCell = lines.Rows[0].Cells[3];
            lines.Rows[0].Cells[3].Value = "أجور الشحن";
            lines.CurrentCell = lines.Rows[0].Cells[5];
            Assert.Equal("sv5", lines.Rows[0].Cells[3].FormattedValue.ToString());
            Assert.Equal("أجور الشحن", lines.Rows[0].Cells[4].FormattedValue.ToString());
            inv.edit = 0;
            inv.Close();
        }

        // Closing with unsaved edits and answering no keeps the window open, and still the shared invoice.
        [Fact]
        public void ACancelledCloseKeepsTheInvoiceAsTheSharedOne()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            frmSalesVoucher.frm = null;
            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            timer.Stop();
            var no = new Timer { Interval = 100 };
            no.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnCancel.PerformClick();
            };
            no.Start();
            try
            {
                inv.edit = 1;
                inv.Close();
                Assert.True(inv.Visible);
                Assert.Same(inv, frmSalesVoucher.frm);
            }
            finally { no.Stop(); inv.edit = 0; inv.Close(); }
        }

        // Ctrl+D clicks the duplicate button once: its question comes up once, and answered no nothing is added.
        [Fact]
        public void CtrlDAsksOnceToDuplicateTheInvoice()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sv1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('svp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books("3", 5, "مبيعات اختبار", 1);
            new Gen().loadCard();
            var inv = new frmSalesVoucher();
            inv.Show();
            Application.DoEvents();
            Click(inv, "btnNew");
            inv.txtAccID.Text = "sv1";
            Line(Get<DataGridView>(inv, "DGV_voucher"), 0, "svp1", 1, 10);
            Click(inv, "btnSave");
            string doc = inv.txtDoc.Text;
            long count = Convert.ToInt64(Sql("SELECT count(*) FROM Sales_tb"));

            timer.Stop();
            int asked = 0;
            var no = new Timer { Interval = 100 };
            no.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) { asked++; t.btnCancel.PerformClick(); }
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            no.Start();
            try
            {
                inv.GetType().GetMethod("frmSalesVoucher_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inv, new object[] { inv, new KeyEventArgs(Keys.Control | Keys.D) });
                Assert.Equal(1, asked);
                Assert.Equal(count, Convert.ToInt64(Sql("SELECT count(*) FROM Sales_tb")));
            }
            finally
            {
                no.Stop(); inv.Close();
                Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");   // its operation number freed: past 51 the trial copy refuses later tests' saves
            }
        }
    }
}
