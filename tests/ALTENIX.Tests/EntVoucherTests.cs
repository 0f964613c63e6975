// The journal voucher (frmEntVoucher1), driven through its own buttons: a voucher made with two lines
// is saved and posted, found again by moving back to it, edited and deleted; one in dollars keeps its
// totals after saving; a line deleted (F4) is not saved; an amount on an item line of no quantity is
// taken without an error; deleting a book's first voucher shows the next one.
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
    public class EntVoucherTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        readonly Timer timer = new Timer { Interval = 100 };
        public EntVoucherTests()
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

        // A new voucher in book 4, its two accounts on the cards, its lines grid.
        static frmEntVoucher1 NewVoucher(out DataGridView grid)
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ent1', 'صندوق', 'فرعي'), ('ent2', 'بنك', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("1", 4, "قيود اختبار", 1);
            new Gen().loadCard();   // the cards the program caches at login
            var ent = new frmEntVoucher1();
            ent.Show();
            Application.DoEvents();
            grid = Get<DataGridView>(ent, "DGV_voucher");
            Click(ent, "btnNew");
            return ent;
        }

        [Fact]
        public void AVoucherWithTwoLinesIsSavedFoundAgainEditedAndDeleted()
        {
            DataGridView grid;
            var ent = NewVoucher(out grid);
            string doc = ent.txtDoc.Text;
            grid.Rows[0].Cells[1].Value = 100m; grid.Rows[0].Cells[3].Value = "ent1"; grid.Rows[0].Cells[5].Value = "قبض";
            grid.Rows[1].Cells[2].Value = 100m; grid.Rows[1].Cells[3].Value = "ent2";
            Click(ent, "btnSave");
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Ent_tb WHERE Doc = '{doc}'"));
            Assert.Equal("ent1 100 0,ent2 0 100", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));

            // A second voucher saved, then back to the first.
            Click(ent, "btnNew");
            Assert.NotEqual(doc, ent.txtDoc.Text);
            grid.Rows[0].Cells[1].Value = 50m; grid.Rows[0].Cells[3].Value = "ent2";
            grid.Rows[1].Cells[2].Value = 50m; grid.Rows[1].Cells[3].Value = "ent1";
            Click(ent, "btnSave");
            Click(ent, "btnBack");
            Assert.Equal(doc, ent.txtDoc.Text);
            Assert.Equal("ent1", grid.Rows[0].Cells[3].Value);
            Assert.Equal("ent2", grid.Rows[1].Cells[3].Value);

            // Edited: the amounts become 250 (the posted voucher is unposted first, then posted again).
            Click(ent, "btnEdit");
            grid.Rows[0].Cells[1].Value = 250m;
            grid.Rows[1].Cells[2].Value = 250m;
            Click(ent, "btnSave");
            Assert.Equal(500m, Convert.ToDecimal(Sql($"SELECT sum(Debit + Credit) FROM AccEntrace WHERE Doc = '{doc}' AND coalesce(InRecycle, 'no') = 'no'")));

            Click(ent, "btnDelete");
            Assert.Equal("yes", Sql($"SELECT InRecycle FROM Ent_tb WHERE Doc = '{doc}'"));
            Assert.Equal(0L, Sql($"SELECT count(*) FROM AccEntrace WHERE Doc = '{doc}' AND InRecycle = 'no'"));
            ent.Close();
        }

        // A line in dollars reads back with its other dollar side blank, so the reload after saving keeps
        // each line's local amount (a "0" there turned the debit line into a credit of 0).
        [Fact]
        public void AVoucherInDollarsKeepsItsTotalsAfterSaving()
        {
            DataGridView grid;
            var ent = NewVoucher(out grid);
            string doc = ent.txtDoc.Text;
            grid.Rows[0].Cells[1].Value = 375m; grid.Rows[0].Cells[3].Value = "ent1";
            grid.Rows[1].Cells[2].Value = 375m; grid.Rows[1].Cells[3].Value = "ent2";
            for (int r = 0; r < 2; r++) { grid.Rows[r].Cells[26].Value = "USD"; grid.Rows[r].Cells[27].Value = "3.75"; }
            grid.Rows[0].Cells[28].Value = "100"; grid.Rows[1].Cells[29].Value = "100";
            Click(ent, "btnSave");
            Assert.Equal(375m, Convert.ToDecimal(Get<TextBox>(ent, "txtDebitTotal").Text));
            Assert.Equal(375m, Convert.ToDecimal(Get<TextBox>(ent, "txtCreditTotal").Text));
            ent.Close();
            Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");   // its operation number freed, as below
        }

        // An amount typed in the total column (17) of an item line whose quantity (13) is 0 is not divided by
        // it (the cell's end of editing threw DivideByZeroException).
        [Fact]
        public void AnAmountOnAnItemLineWithNoQuantityIsTakenWithoutAnError()
        {
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('ev1', 'مادة قيد', 'قطعة') ON CONFLICT DO NOTHING");
            DataGridView grid;
            var ent = NewVoucher(out grid);
            try
            {
                new Gen().loadCard();   // the item among the cached cards
                grid.Columns[17].Visible = true;
                grid.Rows[0].Cells[3].Value = "ent1"; grid.Rows[0].Cells[10].Value = "ev1";
                grid.Rows[0].Cells[13].Value = "0";
                grid.CurrentCell = grid.Rows[0].Cells[17];   // the amount typed in the total column
                grid.Rows[0].Cells[17].Value = "100";
                ent.GetType().GetMethod("dataGridView1_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ent, new object[] { grid, new DataGridViewCellEventArgs(17, 0) });
                Assert.Equal("ev1", grid.Rows[0].Cells[10].FormattedValue);   // the line kept, no error raised
            }
            finally
            {
                ent.edit = 0;
                ent.Close();
                Sql("DELETE FROM Product_tb WHERE ProductCode = 'ev1'");
            }
        }

        [Fact]
        public void DeletingTheFirstVoucherOfABookShowsTheNextOne()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ent1', 'صندوق', 'فرعي'), ('ent2', 'بنك', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("1", 16, "قيود حذف", 1);
            new Gen().loadCard();
            var ent = new frmEntVoucher1();
            ent.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ent, "DGV_voucher");
            var docs = new System.Collections.Generic.List<string>();
            try
            {
                foreach (var n in new[] { 1, 2 })
                {
                    Click(ent, "btnNew");
                    docs.Add(ent.txtDoc.Text);
                    grid.Rows[0].Cells[1].Value = 100m * n; grid.Rows[0].Cells[3].Value = "ent1";
                    grid.Rows[1].Cells[2].Value = 100m * n; grid.Rows[1].Cells[3].Value = "ent2";
                    Click(ent, "btnSave");
                }
                Click(ent, "btnfirstest");
                Assert.Equal(docs[0], ent.txtDoc.Text);

                Click(ent, "btnDelete");
                Assert.Equal("yes", Sql($"SELECT InRecycle FROM Ent_tb WHERE Doc = '{docs[0]}'"));
                Assert.Equal(docs[1], ent.txtDoc.Text);
                Assert.True(Get<Button>(ent, "btnDelete").Enabled);
            }
            finally
            {
                ent.Close();
                foreach (var doc in docs) Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");
                Sql("DELETE FROM Ent_tb WHERE BookNo = 16");
            }
        }

        [Fact]
        public void ALineDeletedWithItsButtonIsNotSaved()
        {
            DataGridView grid;
            var ent = NewVoucher(out grid);
            string doc = ent.txtDoc.Text;
            grid.Rows[0].Cells[1].Value = 100m; grid.Rows[0].Cells[3].Value = "ent1";
            grid.Rows[1].Cells[2].Value = 100m; grid.Rows[1].Cells[3].Value = "ent2";
            grid.Rows[2].Cells[1].Value = 50m; grid.Rows[2].Cells[3].Value = "ent2";
            grid.ClearSelection(); grid.Rows[2].Selected = true;
            Click(ent, "btnDelRow");   // F4
            Click(ent, "btnSave");
            Assert.Equal("ent1 100 0,ent2 0 100", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}'"));
            ent.Close();
            Sql($"DELETE FROM AccEntrace WHERE Doc = '{doc}'");   // its operation number freed: past 51 the trial copy refuses later tests' saves
        }
    }
}
