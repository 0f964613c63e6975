// Delivery notes invoiced through frmDelyInInvoiced: a note saved as delyInVoucher saves it is listed
// with its customer, the customer is chosen and invoiced into a posted sales invoice of the chosen book,
// and the note's lines count as invoiced; cancelling the invoicing puts an invoiced line back to invoice;
// lines added to an open invoice whose posting then stops keep the invoice's journal operation, and an
// invoice dated outside the year is not posted where the administrator allows no such date.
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
    public class DelyInvoicedTests : IDisposable
    {
        // Confirmations answered yes, messages closed, the sales book dialog answered with book 16.
        readonly Timer timer = new Timer { Interval = 100 };
        public DelyInvoicedTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && f is frmRoutDely d) { d.txtBookNo.Text = "1"; ((Button)d.AcceptButton).PerformClick(); }
                    else if (f.Modal && f is frmSalesBook b)
                        foreach (DataGridViewRow r in b.dataGridView1.Rows)
                            if (r.Cells[0].Value.ToString() == "16") { b.dataGridView1.CurrentCell = r.Cells[0]; b.btnOK.PerformClick(); break; }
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

        // A delivery note of customer dvc1 with two lines, saved through DelyOrder as delyInVoucher saves it.
        static string SaveNote(bool invoiced)
        {
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('dvc1', 'زبون تسليم', 'فرعي'), ('dvc2', 'صندوق', 'فرعي'), ('dvc3', 'مبيعات', 'فرعي'), ('dvc4', 'حسم', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('dvp1', 'مادة 1', 'قطعة'), ('dvp2', 'مادة 2', 'قطعة') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Stor_tb(StorNo, StorName) VALUES ('9', '9') ON CONFLICT DO NOTHING");   // the store the lines name
            Sql("DELETE FROM DelyDetail_tb WHERE Doc IN (SELECT Doc FROM Dely_tb WHERE AccID = 'dvc1'); DELETE FROM Dely_tb WHERE AccID = 'dvc1'");
            var dely = new DelyOrder();
            int id = Convert.ToInt32(dely.get_last_dely_ID().Rows[0][0]);
            string doc = "تسليم9/" + id, deteles = invoiced ? "تم اصدار ف/مبيع رقم 1" : "تم التسليم في " + DateTime.Today.ToString("dd/MM/yyyy");
            dely.add_dely_no(id, DateTime.Today, "", doc, 9, "no", id, "تسليم", "1");
            dely.update_dely_no(id, DateTime.Today, "", "", doc, 9, "", "1", "dvc1", "0", "1", "", "0");
            dely.add_dely_deteles("dvp1", "قطعة", "1", "2", "", "10", "", "9", "", DateTime.Today, id.ToString(), id.ToString(), doc, "", deteles, invoiced.ToString(), "1");
            dely.add_dely_deteles("dvp2", "قطعة", "1", "1", "", "30", "", "9", "", DateTime.Today, id.ToString(), id.ToString(), doc, "", deteles, invoiced.ToString(), "1");
            return doc;
        }

        static frmDelyInInvoiced Open(bool invoiced)
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            new Gen().loadCard();
            var f = new frmDelyInInvoiced();
            f.Show();
            Application.DoEvents();
            Get<TextBox>(f, "txtAccID").Text = "dvc1";
            Get<CheckBox>(f, "chkShowInv").Checked = invoiced;
            Click(f, "btnReload");
            return f;
        }

        [Fact]
        public void ANoteIsInvoicedIntoAPostedSalesInvoice()
        {
            new Sales().update_sales_book(16, "مبيعات التسليم", "1");
            Sql("INSERT INTO SalesSetting_tb(SalesBookNo, Document, sales_auto_discount, SelectRdb) VALUES ('16', 'فت', '0', '1') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO AccSettingInVoucher_tb VALUES ('Sales', '16', 0, 'dvc2'), ('Sales', '16', 1, 'dvc3'), ('Sales', '16', 2, 'dvc4'), ('Sales', '16', 3, 'dvc4') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM AccEntrace WHERE Doc IN (SELECT Doc FROM Sales_tb WHERE BookNo = 16); DELETE FROM Sales_tb WHERE BookNo = 16");
            string note = SaveNote(false);

            var f = Open(false);
            var customers = Get<DataGridView>(f, "dataGridView1");
            var lines = Get<DataGridView>(f, "dataGridView2");
            Assert.Equal(1, customers.Rows.Count);
            Assert.Equal(3, lines.Rows.Count);   // two lines and their total
            Click(f, "btnBook");
            // Choosing the customer chooses its lines.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(customers, new object[] { new DataGridViewCellEventArgs(3, 0) });
            Click(f, "btnInvoice");

            string inv = (string)Sql("SELECT Doc FROM Sales_tb WHERE BookNo = 16 AND AccID = 'dvc1'");
            Assert.Equal("فت16/1", inv);
            Assert.Equal("مرحل", Sql($"SELECT Post FROM Sales_tb WHERE Doc = '{inv}'"));
            Assert.Equal("dvp1 2 10,dvp2 1 30", Sql($"SELECT string_agg(PrdID || ' ' || QtyOut1::int || ' ' || PriceOut1::int, ',' ORDER BY PrdID) FROM AccEntrace WHERE Doc = '{inv}' AND PrdID IS NOT NULL"));
            // The customer owes the lines' value and the sales account takes it.
            Assert.Equal("dvc1 50 0,dvc3 0 50", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{inv}' AND AccID IS NOT NULL AND Debit + Credit <> 0"));
            Assert.Equal(true, Sql($"SELECT Invoiced FROM Dely_tb WHERE Doc = '{note}'"));
            Assert.Equal("تم اصدار ف/مبيع رقم 1 في " + DateTime.Today.ToString("dd/MM/yyyy"), Sql($"SELECT min(Deteles) FROM DelyDetail_tb WHERE Doc = '{note}'"));
            Assert.Equal(1, lines.Rows.Count);   // nothing left to invoice
            f.Close();
        }

        // Lines added to an open invoice rebuild its journal lines; when the posting then stops (no cash
        // account), the rebuilt lines still take the invoice's journal operation back.
        [Fact]
        public void LinesAddedToAnInvoiceKeepItsJournalOperationWhenThePostingStops()
        {
            new Sales().update_sales_book(16, "مبيعات التسليم", "1");
            Sql("INSERT INTO SalesSetting_tb(SalesBookNo, Document, sales_auto_discount, SelectRdb) VALUES ('16', 'فت', '0', '1') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO AccSettingInVoucher_tb VALUES ('Sales', '16', 0, 'dvc2'), ('Sales', '16', 1, 'dvc3'), ('Sales', '16', 2, 'dvc4'), ('Sales', '16', 3, 'dvc4') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM AccEntrace WHERE Doc IN (SELECT Doc FROM Sales_tb WHERE BookNo = 16); DELETE FROM Sales_tb WHERE BookNo = 16");
            SaveNote(false);
            var f = Open(false);
            Click(f, "btnBook");
            var customers = Get<DataGridView>(f, "dataGridView1");
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(customers, new object[] { new DataGridViewCellEventArgs(3, 0) });
            Click(f, "btnInvoice");
            // The invoice open again, its journal lines under journal operation 77; a second note's lines added to it.
            Sql("UPDATE Sales_tb SET Post = 'غير مرحل' WHERE Doc = 'فت16/1'; UPDATE AccEntrace SET post = 'غير مرحل', JournalVocherOP = 77 WHERE Doc = 'فت16/1'");
            SaveNote(false);
            Click(f, "btnReload");
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(customers, new object[] { new DataGridViewCellEventArgs(3, 0) });
            Get<TextBox>(f, "txtCashID").Text = "";
            Click(f, "btnRout");

            Assert.Equal("غير مرحل", Sql("SELECT Post FROM Sales_tb WHERE Doc = 'فت16/1'"));
            Assert.Equal(0L, Sql("SELECT count(*) FROM AccEntrace WHERE Doc = 'فت16/1' AND JournalVocherOP IS DISTINCT FROM 77"));
            Sql("DELETE FROM AccEntrace WHERE Doc = 'فت16/1'");   // its operation number freed: past 51 the trial copy refuses later tests' saves
            f.Close();
        }

        // Lines added to an open invoice dated after the financial year: where the administrator allows no
        // document outside the year, the invoice is not posted.
        [Fact]
        public void AnInvoiceOutsideTheYearIsNotPostedWhereThatIsNotAllowed()
        {
            new Sales().update_sales_book(16, "مبيعات التسليم", "1");
            Sql("INSERT INTO SalesSetting_tb(SalesBookNo, Document, sales_auto_discount, SelectRdb) VALUES ('16', 'فت', '0', '1') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO AccSettingInVoucher_tb VALUES ('Sales', '16', 0, 'dvc2'), ('Sales', '16', 1, 'dvc3'), ('Sales', '16', 2, 'dvc4'), ('Sales', '16', 3, 'dvc4') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM AccEntrace WHERE Doc IN (SELECT Doc FROM Sales_tb WHERE BookNo = 16); DELETE FROM Sales_tb WHERE BookNo = 16");
            SaveNote(false);
            var f = Open(false);
            Click(f, "btnBook");
            var customers = Get<DataGridView>(f, "dataGridView1");
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(customers, new object[] { new DataGridViewCellEventArgs(3, 0) });
            Click(f, "btnInvoice");
            // The invoice open again and dated the day after the year ends; a second note's lines added to it.
            Sql("UPDATE Sales_tb SET Post = 'غير مرحل', VoucherDate = (SELECT EndDate + 1 FROM CoName_tb) WHERE Doc = 'فت16/1'");
            SaveNote(false);
            Click(f, "btnReload");
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(customers, new object[] { new DataGridViewCellEventArgs(3, 0) });
            Sql("UPDATE AdminOption_tb SET chkInsertDate = false");
            try { Click(f, "btnRout"); }
            finally { Sql("UPDATE AdminOption_tb SET chkInsertDate = true"); }

            Assert.Equal("غير مرحل", Sql("SELECT Post FROM Sales_tb WHERE Doc = 'فت16/1'"));
            Sql("DELETE FROM AccEntrace WHERE Doc = 'فت16/1'");   // its operation number freed: past 51 the trial copy refuses later tests' saves
            f.Close();
        }

        [Fact]
        public void CancellingTheInvoicingPutsTheLinesBackToInvoice()
        {
            string note = SaveNote(true);
            var f = Open(true);
            Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
            Click(f, "btnChekAll");
            Click(f, "btnCancelInvo");

            Assert.Equal(false, Sql($"SELECT bool_or(Invoiced) FROM DelyDetail_tb WHERE Doc = '{note}'"));
            Assert.Equal("تم التسليم في " + DateTime.Today.ToString("dd/MM/yyyy"), Sql($"SELECT min(Deteles) FROM DelyDetail_tb WHERE Doc = '{note}'"));
            Get<CheckBox>(f, "chkShowInv").Checked = false;
            Click(f, "btnReload");
            Assert.Equal(3, Get<DataGridView>(f, "dataGridView2").Rows.Count);
            f.Close();
        }
    }
}
