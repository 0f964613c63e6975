// The delivery note (delyInVoucher), the quotation (frmQutation) and the sales order (frmSalesOrder),
// each opened from the main window's menu and driven through its own buttons: a document made with
// two lines is saved, found again by moving back to it, edited and deleted. The quotation's and the
// sales order's totals follow their lines as typed, and a quotation keeps a salesman typed before its customer.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using Xunit;

namespace ALTENIX.Tests
{
    public class SalesDocsTests : IDisposable
    {
        // The confirmations are answered yes (the quotation's "reserve its goods?" no) and the messages
        // closed, on the test thread's message loop; a dialog still open after 20 s (a save that failed
        // leaves its progress dialog up) is closed.
        readonly Timer timer = new Timer { Interval = 100 };
        public SalesDocsTests()
        {
            int ticks = 0;
            timer.Tick += delegate
            {
                ticks = Application.OpenForms.Cast<Form>().Any(f => f.Modal) ? ticks + 1 : 0;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) (t.lblText.Text.StartsWith("حجز") ? t.btnCancel : t.btnOK).PerformClick();
                    else if (f.Modal && (f is frmOK || ticks > 200)) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        // The main window is hidden again even when a test fails, so later tests' forms don't open inside it.
        public void Dispose() { timer.Stop(); frmMain.get_main.Hide(); }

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

        // Opens the document from its menu item, then saves, finds, edits and deletes one with two lines.
        static void Drive(ToolStripMenuItem item, Func<Form> slot, string book, string table, string lines)
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sd1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('sdp1', 'مادة 1', 'قطعة'), ('sdp2', 'مادة 2', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books(book, 5, "دفتر اختبار", 1);
            new Gen().loadCard();

            frmMain.get_main.Show();   // its documents open inside it
            item.PerformClick();
            Form doc = slot();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(doc, "DGV_voucher");
            TextBox txtDoc = Get<TextBox>(doc, "txtDoc"), txtAccID = Get<TextBox>(doc, "txtAccID");

            Click(doc, "btnNew");
            string first = txtDoc.Text;
            txtAccID.Text = "sd1";
            Line(grid, 0, "sdp1", 2, 10);
            Line(grid, 1, "sdp2", 1, 30);
            Click(doc, "btnSave");
            Assert.Equal("sdp1 2 10,sdp2 1 30", Sql($"SELECT string_agg(PrdID || ' ' || Qty1::int || ' ' || Price::int, ',' ORDER BY PrdID) FROM {lines} WHERE Doc = '{first}'"));

            // A second document saved, then back to the first.
            Click(doc, "btnNew");
            Assert.NotEqual(first, txtDoc.Text);
            txtAccID.Text = "sd1";
            Line(grid, 0, "sdp2", 1, 5);
            Click(doc, "btnSave");
            Click(doc, "btnBack");
            Assert.Equal(first, txtDoc.Text);
            Assert.Equal("sd1", txtAccID.Text);
            Assert.Equal("sdp1", grid.Rows[0].Cells[1].Value.ToString());
            Assert.Equal("sdp2", grid.Rows[1].Cells[1].Value.ToString());

            // Edited: the first line's quantity becomes 5.
            Click(doc, "btnEdit");
            Line(grid, 0, "sdp1", 5, 10);
            Click(doc, "btnSave");
            Assert.Equal(5m, Convert.ToDecimal(Sql($"SELECT Qty1 FROM {lines} WHERE Doc = '{first}' AND PrdID = 'sdp1'")));

            Click(doc, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM {table} WHERE Doc = '{first}'"));
            doc.Close();
            frmMain.get_main.Hide();
        }

        [Fact]
        public void ADeliveryNoteWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            var main = frmMain.get_main;
            Drive(main.سندتسليمToolStripMenuItem1, () => main.delly, "2", "Dely_tb", "DelyDetail_tb");
        }

        [Fact]
        public void ADeliveryNoteTakesTheCustomerAndLinesOfASalesOrder()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sd1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('sdp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO SalesOrder_tb(ID, VoucherNo, BookNo, Doc, AccID, VoucherDate) VALUES (9001, 1, 6, 'so9001', 'sd1', current_date) ON CONFLICT DO NOTHING");
            Sql("DELETE FROM SalesOrderDetail_tb WHERE Doc = 'so9001'; INSERT INTO SalesOrderDetail_tb(ID, Doc, PrdID, Unit, Qty1, Price) VALUES (9001, 'so9001', 'sdp1', 'قطعة', 3, 7)");
            Sql("UPDATE Dely_tb SET InRecycle = 'yes' WHERE SalesOrderID = 9001");   // not delivered yet
            new Gen().select_books("2", 5, "دفتر اختبار", 1);
            // The order picker is answered with order 9001.
            var pick = new Timer { Interval = 100 };
            pick.Tick += delegate
            {
                foreach (var b in Application.OpenForms.OfType<frmSearchQutaionSalesOrder>().Where(f => f.Modal && f.IsHandleCreated).ToList())
                    b.BeginInvoke((MethodInvoker)delegate
                    {
                        b.dataGridView1.CurrentCell = b.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[5].Value?.ToString() == "9001").Cells[0];
                        b.btnOK.PerformClick();
                    });
            };
            pick.Start();
            var main = frmMain.get_main;
            main.Show();
            main.سندتسليمToolStripMenuItem1.PerformClick();
            Form dely = main.delly;
            for (int i = 0; i < 5; i++) Application.DoEvents();
            try
            {
                Click(dely, "btnFromQutation");
                Assert.Equal("sd1", Get<TextBox>(dely, "txtAccID").Text);
                Click(dely, "btnSave");
                string doc = Get<TextBox>(dely, "txtDoc").Text;
                Assert.Equal(9001, Sql($"SELECT SalesOrderID FROM Dely_tb WHERE Doc = '{doc}'"));
                Assert.Equal("sdp1 3", Sql($"SELECT string_agg(PrdID || ' ' || Qty1::int, ',') FROM DelyDetail_tb WHERE Doc = '{doc}'"));
            }
            finally { pick.Stop(); dely.Close(); main.Hide(); }
        }

        [Fact]
        public void AQuotationWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            var main = frmMain.get_main;
            Drive(main.عرضسعرToolStripMenuItem, () => main.Qutation, "18", "Qutation_tb", "QutationDetail_tb");
        }

        [Fact]
        public void ASalesOrderWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            var main = frmMain.get_main;
            Drive(main.طلبيةمبيعToolStripMenuItem, () => main.SalesOrder, "19", "SalesOrder_tb", "SalesOrderDetail_tb");
        }

        // A new document's line typed as a user does: the value total follows a quantity changed after
        // the line's value was shown, and an amount typed on a line of quantity 0 is taken without a
        // crash. The document is then saved and deleted.
        static void Totals(ToolStripMenuItem item, Func<Form> slot, string book)
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sd1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('sdp1', 'مادة 1', 'قطعة'), ('sdp2', 'مادة 2', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().select_books(book, 5, "دفتر اختبار", 1);
            new Gen().loadCard();
            frmMain.get_main.Show();
            item.PerformClick();
            Form doc = slot();
            for (int i = 0; i < 5; i++) Application.DoEvents();
            var grid = Get<DataGridView>(doc, "DGV_voucher");
            MethodInfo balance = doc.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                Click(doc, "btnNew");
                Get<TextBox>(doc, "txtAccID").Text = "sd1";
                Line(grid, 0, "sdp1", 2, 10);
                Line(grid, 1, "sdp2", 1, 30);
                grid.CurrentCell = grid[4, 0];
                grid.Rows[0].Cells[4].Value = 3m;   // the value cell still shows 20
                balance.Invoke(doc, null);
                Assert.Equal(60m, Convert.ToDecimal(Get<string>(doc, "amt4")));

                grid.Rows[1].Cells[4].Value = 0m;
                grid.Rows[1].Cells[8].Value = 50m;
                grid.CurrentCell = grid[8, 1];
                balance.Invoke(doc, null);

                Line(grid, 1, "sdp2", 1, 30);
                Click(doc, "btnSave");
                Click(doc, "btnDelete");
            }
            finally { doc.Close(); frmMain.get_main.Hide(); }
        }

        [Fact]
        public void AQuotationsTotalFollowsItsLinesAsTyped()
        {
            var main = frmMain.get_main;
            Totals(main.عرضسعرToolStripMenuItem, () => main.Qutation, "18");
        }

        [Fact]
        public void ASalesOrdersTotalFollowsItsLinesAsTyped()
        {
            var main = frmMain.get_main;
            Totals(main.طلبيةمبيعToolStripMenuItem, () => main.SalesOrder, "19");
        }

        [Fact]
        public void AQuotationKeepsItsSalesmanBeforeItsCustomerIsChosen()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sd1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("18", 5, "دفتر اختبار", 1);
            var main = frmMain.get_main;
            main.Show();
            main.عرضسعرToolStripMenuItem.PerformClick();
            Form doc = main.Qutation;
            for (int i = 0; i < 5; i++) Application.DoEvents();
            try
            {
                Click(doc, "btnNew");
                TextBox saler = Get<TextBox>(doc, "txtSalerID");
                saler.Text = "sd1";
                doc.GetType().GetMethod("txtSalerID_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc, new object[] { saler, EventArgs.Empty });
                Assert.Equal("sd1", saler.Text);
                Click(doc, "btnExit");
                Click(doc, "btnDelete");
            }
            finally { doc.Close(); main.Hide(); }
        }

        // The delivery note's and the quotation's first price: the project owner's card for the project,
        // before the customer's own card for it.
        [Fact]
        public void TheSpecialPriceWithProjectAndOwnerIsTheProjectOwnersCardPrice()
        {
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('sd1', 'زبون', 'فرعي'), ('sdo', 'مالك', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Project_gen_tb(ProjectName, Owner) SELECT 'sd-prj', 'مالك' WHERE NOT EXISTS (SELECT 1 FROM Project_gen_tb WHERE ProjectName = 'sd-prj')");
            Sql("INSERT INTO SpecialPrice_tb(ID, AccID, project) VALUES (9301, 'sd1', 'sd-prj'), (9302, 'sdo', 'sd-prj') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO SpecialPriceDet_tb(ID, PrdID, Price) SELECT * FROM (VALUES (9301, 'sdp1', 9), (9302, 'sdp1', 7)) v WHERE NOT EXISTS (SELECT 1 FROM SpecialPriceDet_tb WHERE ID IN (9301, 9302))");
            var prd = new Product();
            try
            {
                Assert.Equal(9m, Convert.ToDecimal(prd.get_special_price_withPrj("sd1", "sdp1", "sd-prj").Rows[0][0]));
                Assert.Equal(7m, Convert.ToDecimal(prd.get_special_price_withPrjAndOwner("sd1", "sdp1", "sd-prj").Rows[0][0]));
                Assert.Equal(0, prd.get_special_price_withPrjAndOwner("sd1", "sdp1", "").Rows.Count);
            }
            finally
            {
                Sql("DELETE FROM Project_gen_tb WHERE ProjectName = 'sd-prj'");   // not left behind: past five projects the trial copy saves no project card
            }
        }
    }
}
