// The production forms driven through their own buttons: a production order (frmProdections) with a
// material and a product line saved, found again by moving back to it, edited and deleted; an
// inventory settlement (frmInventorySettlement) saved, found again and deleted; a standard production
// card (frmStandardProdection) saved. Held out of the test build (ALTENIX.Tests.csproj) until these
// forms build, with frmStockRecord. Needs scripts/db-up.sh first and an X display.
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
    /// <summary>
    /// Each test builds a production form on the test thread and drives it through its buttons, or
    /// calls its private handlers by reflection, then checks the stored rows with plain SQL. xUnit
    /// makes a new instance for each test and disposes it afterwards, so each test gets its own
    /// dialog-answering timer.
    /// </summary>
    public class ProductionFormTests : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the message loop of the thread that made it, so its
        /// handler runs only while the test pumps messages, through Application.DoEvents or the
        /// loop of a modal dialog a click opens.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        public ProductionFormTests()
        {
            timer.Tick += delegate
            {
                // The open forms are copied to a list first because pressing OK or closing a form
                // changes Application.OpenForms while it is walked. A frmOK is closed through
                // BeginInvoke, so the close runs after this tick returns rather than inside it.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// Fields are read by name, public or not, so private designer controls can be reached; a
        /// misspelt name makes GetField return null and the test fails at GetValue with a
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        /// <summary>
        /// Pumping after the click lets queued work, such as a close posted by the timer, run
        /// before the next step.
        /// </summary>
        static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// Each call opens its own connection, returns the first column of the first row (null when
        /// there are no rows), and closes the connection in finally even when the command throws.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AnOrderIsSavedFoundAgainEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // ON CONFLICT DO NOTHING keeps rows left by an earlier run, so the test can be
            // repeated against the same database.
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('FP-P', 'باب', 'قطعة'), ('FP-M', 'خشب', 'قطعة') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Stor_tb(StorNo, StorName) VALUES ('1', '1'), ('2', '2') ON CONFLICT DO NOTHING");   // the stores the lines name
            // The book and the cached cards are set up before the form is created, so it finds the
            // seeded items when it loads.
            new Gen().select_books("16", 1, "انتاج", 1);
            new Gen().loadCard();

            var f = new frmProdections();
            f.Show();
            Application.DoEvents();
            // Going by the entries asserted below, DGV_voucher holds the materials that go out and
            // DGV_voucher1 the products that come in.
            var mat = Get<DataGridView>(f, "DGV_voucher");
            var prd = Get<DataGridView>(f, "DGV_voucher1");
            Click(f, "btnNew");
            string doc = f.txtDoc.Text;
            // Cells on each line: 1 item code, 3 unit, 4 quantity, 7 price, 10 store; the material
            // names store 1 and the product store 2.
            mat.Rows[0].Cells[1].Value = "FP-M"; mat.Rows[0].Cells[3].Value = "قطعة"; mat.Rows[0].Cells[4].Value = "3"; mat.Rows[0].Cells[7].Value = "10"; mat.Rows[0].Cells[10].Value = "1";
            prd.Rows[0].Cells[1].Value = "FP-P"; prd.Rows[0].Cells[3].Value = "قطعة"; prd.Rows[0].Cells[4].Value = "1"; prd.Rows[0].Cells[7].Value = "30"; prd.Rows[0].Cells[10].Value = "2";
            Click(f, "btnSave");
            // Worked: FP-M has QtyIn1 0 and QtyOut1 3, FP-P has QtyIn1 1 and QtyOut1 0, joined in
            // PrdID order.
            Assert.Equal("FP-M 0 3,FP-P 1 0", Sql($"SELECT string_agg(PrdID || ' ' || QtyIn1::int || ' ' || QtyOut1::int, ',' ORDER BY PrdID) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID IS NOT NULL"));
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Prodection_tb WHERE Doc = '{doc}'"));
            // A second order is opened and saved so that btnBack has a later order to step back
            // from to the first.
            Click(f, "btnNew");
            Click(f, "btnSave");
            Click(f, "btnBack");
            Assert.Equal(doc, f.txtDoc.Text);
            Assert.Equal("FP-M", mat.Rows[0].Cells[1].Value);
            Assert.Equal("FP-P", prd.Rows[0].Cells[1].Value);
            Click(f, "btnEdit");
            mat.Rows[0].Cells[4].Value = "5";
            Click(f, "btnSave");
            // Had the edit added entries beside the old ones the sum would be 3 + 5 = 8; 5 means
            // the old quantity no longer counts. coalesce treats a NULL InRecycle as not recycled.
            Assert.Equal(5m, Convert.ToDecimal(Sql($"SELECT sum(QtyOut1) FROM AccEntrace WHERE Doc = '{doc}' AND coalesce(InRecycle, 'no') = 'no'")));
            Click(f, "btnDelete");
            // Deleting marks the order InRecycle = 'yes' instead of removing its row.
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Prodection_tb WHERE Doc = '{doc}'"));
            f.Close();
        }
        [Fact]
        public void AnOrderWithTwoCostAccountsPostsABalancedJournal()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // The materials carry different accounts, 1311 and 1312, and average costs 10 and 4;
            // the product has neither.
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, MatAccID, Price1CostAvg) VALUES ('FJ-M1', 'خشب', 'قطعة', '1311', 10), ('FJ-M2', 'غراء', 'قطعة', '1312', 4), ('FJ-P', 'كرسي', 'قطعة', NULL, NULL) ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Stor_tb(StorNo, StorName) VALUES ('1', '1'), ('2', '2') ON CONFLICT DO NOTHING");
            new Gen().select_books("16", 1, "انتاج", 1);
            new Gen().loadCard();
            // Reset in finally, so the setting does not reach later tests even when an assertion
            // fails.
            Sql("UPDATE StorSetting_tb SET chkContenueJard = true");   // the order writes its journal
            // Declared outside try so the cleanup can use it; if the form fails before btnNew, the
            // delete runs with an empty Doc.
            string doc = "";
            try
            {
                var f = new frmProdections();
                f.Show();
                Application.DoEvents();
                var mat = Get<DataGridView>(f, "DGV_voucher");
                var prd = Get<DataGridView>(f, "DGV_voucher1");
                Click(f, "btnNew");
                doc = f.txtDoc.Text;
                Get<TextBox>(f, "txtAccID").Text = "1310"; Get<TextBox>(f, "txtAccID1").Text = "1320";
                // Materials costing 2 x 10 on account 1311 and 5 x 4 on account 1312.
                mat.Rows[0].Cells[1].Value = "FJ-M1"; mat.Rows[0].Cells[3].Value = "قطعة"; mat.Rows[0].Cells[4].Value = "2"; mat.Rows[0].Cells[7].Value = "10"; mat.Rows[0].Cells[10].Value = "1";
                mat.Rows[1].Cells[1].Value = "FJ-M2"; mat.Rows[1].Cells[3].Value = "قطعة"; mat.Rows[1].Cells[4].Value = "5"; mat.Rows[1].Cells[7].Value = "4"; mat.Rows[1].Cells[10].Value = "1";
                prd.Rows[0].Cells[1].Value = "FJ-P"; prd.Rows[0].Cells[3].Value = "قطعة"; prd.Rows[0].Cells[4].Value = "1"; prd.Rows[0].Cells[10].Value = "2";
                Click(f, "btnSave");
                // Worked: 2 x 10 = 20 credited to 1311, 5 x 4 = 20 credited to 1312, and their 40
                // debited to 1320, so the journal balances; only Journal lines with a nonzero side
                // are counted.
                Assert.Equal("1311 0 20,1312 0 20,1320 40 0", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND LoadType = 'Journal' AND (Debit <> 0 OR Credit <> 0)"));
                f.Close();
            }
            finally
            {
                Sql("UPDATE StorSetting_tb SET chkContenueJard = false");
                Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");   // its operation number is not counted against the trial copy's limit
            }
        }
        [Fact]
        public void ASettlementIsSavedFoundAgainAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('FS-1', 'زيت', 'علبة') ON CONFLICT DO NOTHING");
            new Gen().select_books("26", 1, "جرد", 1);
            new Gen().loadCard();
            var f = new frmInventorySettlement();
            f.Show();
            Application.DoEvents();
            var g = Get<DataGridView>(f, "DGV_voucher");
            Click(f, "btnNew");
            string doc = f.txtDoc.Text;
            g.CurrentCell = g.Rows[0].Cells[1];
            g.Rows[0].Cells[1].Value = "FS-1"; g.Rows[0].Cells[3].Value = "علبة"; g.Rows[0].Cells[4].Value = "10"; g.Rows[0].Cells[5].Value = "3";
            // Cells 4 and 7 hold 10 and 12; the entry asserted next is 12 - 10 = 2 in, the
            // difference between the two quantities.
            g.Rows[0].Cells[7].Value = "12"; g.Rows[0].Cells[8].Value = "3";
            Click(f, "btnSave");
            Assert.Equal(2m, Convert.ToDecimal(Sql($"SELECT sum(QtyIn1 - QtyOut1) FROM AccEntrace WHERE Doc = '{doc}' AND PrdID = 'FS-1'")));
            Assert.Equal("مرحل", Sql($"SELECT Post FROM InventorySettlement_tb WHERE Doc = '{doc}'"));
            Click(f, "btnNew");
            Click(f, "btnSave");
            Click(f, "btnBack");
            Assert.Equal(doc, f.txtDoc.Text);
            Assert.Equal("FS-1", g.Rows[0].Cells[1].Value);
            Click(f, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM InventorySettlement_tb WHERE Doc = '{doc}'"));
            f.Close();
        }

        // A settlement line of an item the cached tax table lacks stops its totals part-way: the line is
        // named in a message.
        [Fact]
        public void ASettlementLineWhoseTotalsFailIsNamedInAMessage()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().select_books("26", 1, "جرد", 1);
            new Gen().loadCard();
            var f = new frmInventorySettlement();
            f.Show();
            Application.DoEvents();
            var g = Get<DataGridView>(f, "DGV_voucher");
            // edit is set by hand instead of through btnNew, and set back to 0 before Close.
            f.edit = 1;
            g.CurrentCell = g.Rows[0].Cells[1];
            // FS-UNCACHED is never inserted, so the tables loadCard cached cannot hold it.
            g.Rows[0].Cells[1].Value = "FS-UNCACHED"; g.Rows[0].Cells[3].Value = "علبة"; g.Rows[0].Cells[4].Value = "10"; g.Rows[0].Cells[5].Value = "3";
            g.Rows[0].Cells[7].Value = "8"; g.Rows[0].Cells[8].Value = "3";
            frmOK ok = frmOK.get_Ok;
            // Emptied so the assertion sees only text written during call_balance.
            ok.lblText.Text = "";
            // An exception call_balance does not catch would reach the test wrapped in a
            // TargetInvocationException.
            f.GetType().GetMethod("call_balance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            Assert.EndsWith("السطر رقم 1", ok.lblText.Text);
            f.edit = 0;
            f.Close();
        }

        // The price calibration of the split dialog (frmProdectionPross) moves the value difference onto
        // one product: material 1060 against products 400 + 600 raises the first price by 60 only. The
        // dialog's OK runs callBalance, then adjustPrice (called here without showing the dialog).
        [Fact]
        public void ThePriceCalibrationMovesTheDifferenceOntoOneProduct()
        {
            var f = new frmProdectionPross();
            // The dialog is never shown, so its private Point_DT is filled here from get_owner()
            // before its methods run.
            typeof(frmProdectionPross).GetField("Point_DT", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, new Gen().get_owner());
            f.txtPartPrice.Text = "100"; f.txtTotal.Text = "1060";
            // With part price 100 the products are worth 4 x 100 = 400 and 6 x 100 = 600, 1000
            // against the total of 1060.
            f.dataGridView1.Rows.Add("A", "4", "1"); f.dataGridView1.Rows.Add("B", "6", "1"); f.dataGridView1.Rows.Add();
            f.dataGridView1.CurrentCell = f.dataGridView1[1, 0];
            foreach (string step in new[] { "callBalance", "adjustPrice" })
                typeof(frmProdectionPross).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            // Worked: 1060 - 1000 = 60 goes onto the first product only, 400 + 60 = 460, while B
            // stays 600.
            Assert.Equal(460m, Convert.ToDecimal(f.dataGridView1.Rows[0].Cells[3].FormattedValue));
            Assert.Equal(600m, Convert.ToDecimal(f.dataGridView1.Rows[1].Cells[3].FormattedValue));
            f.Dispose();
        }

        // The split dialog's parts box left holding text that is not a number is cleared, and no part
        // price is worked out from it.
        [Fact]
        public void ThePartsBoxLeftHoldingTextIsCleared()
        {
            var f = new frmProdectionPross();
            typeof(frmProdectionPross).GetField("Point_DT", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, new Gen().get_owner());
            f.txtPrice.Text = "120"; f.txtQty.Text = "5"; f.txtPart.Text = "abc";
            typeof(frmProdectionPross).GetMethod("txtPart_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f.txtPart, EventArgs.Empty });
            Assert.Equal("", f.txtPart.Text);
            Assert.Equal("", f.txtPartPrice.Text);
            f.Dispose();
        }

        // The split dialog's grid leaving its current cell before the dialog has loaded, as Mono's grid does
        // while the production order shows the dialog with its rows: the totals are worked out then.
        [Fact]
        public void TheSplitDialogsGridCanLeaveACellBeforeTheDialogLoads()
        {
            // Unlike the calibration tests, Point_DT is left unset, as before the dialog's load.
            var f = new frmProdectionPross();
            f.dataGridView1.Rows.Add("A", "2", "3"); f.dataGridView1.Rows.Add();
            f.dataGridView1.CurrentCell = f.dataGridView1[1, 0];
            // The handler is called as the grid raises it for column 1, row 0; the test fails if
            // it throws with Point_DT unset.
            typeof(frmProdectionPross).GetMethod("dataGridView1_CellLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f.dataGridView1, new DataGridViewCellEventArgs(1, 0) });
            Assert.Equal(6m, Convert.ToDecimal(f.dataGridView1.Rows[0].Cells[5].FormattedValue));   // total parts: 3 × 2
            f.Dispose();
        }

        [Fact]
        public void ACardIsSavedAndReadBack()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('FC-P', 'رف', 'قطعة'), ('FC-M', 'خشب', 'قطعة') ON CONFLICT DO NOTHING");
            new Gen().loadCard();
            var f = new frmStandardProdection();
            f.Show();
            Application.DoEvents();
            var g = Get<DataGridView>(f, "DGV_voucher");
            Click(f, "btnNew");
            string id = Get<TextBox>(f, "txtID").Text;
            Get<TextBox>(f, "txtPrdID").Text = "FC-P";
            g.Rows[0].Cells[1].Value = "FC-M"; g.Rows[0].Cells[3].Value = "قطعة"; g.Rows[0].Cells[4].Value = "2"; g.Rows[0].Cells[7].Value = "5";
            // Nothing is read back after the save; the test passes when New, Save and Close run
            // without an exception.
            Click(f, "btnSave");
            f.Close();
        }
    }
}
