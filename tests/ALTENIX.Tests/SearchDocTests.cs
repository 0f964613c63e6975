// The document finder (searchDoc), as a browse list's row calls it: a journal voucher's Doc opens the
// journal voucher window in the main window's slot at that voucher's place in its book.
// Needs scripts/db-up.sh first and an X display.
using System.Data.SqlClient;
using System.Windows.Forms;
using ALTENIX.PL;
using Xunit;

namespace ALTENIX.Tests
{
    public class SearchDocTests
    {
        static void Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { new SqlCommand(text, dal.sqlconnection).ExecuteNonQuery(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ADocumentNumberOpensItsVoucherAtItsPlace()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Ent_tb(ID, VoucherNo, VoucherDate, BookNo, BookName, StartNo, Doc) VALUES "
                + "(9701, 1, now(), 97, 'دفتر البحث', '1', 'قيد97/1'), (9702, 2, now(), 97, 'دفتر البحث', '1', 'قيد97/2') ON CONFLICT DO NOTHING");
            // The user's journal book is chosen, so the voucher opens without asking for one.
            new ALTENIX.BL.Gen().select_books("1", 97, "دفتر البحث", 1);
            var main = frmMain.get_main;
            main.Show();
            if (main.EntVoucher != null) main.EntVoucher.Close();
            main.EntVoucher = null;
            // search_doc runs these lookups on the main window's thread behind its loading dialog.
            var finder = new searchDoc();
            typeof(searchDoc).GetField("Doc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(finder, "قيد97/2");
            finder.search_doc1();
            Application.DoEvents();
            Assert.NotNull(main.EntVoucher);
            Assert.Equal("97", main.EntVoucher.txtBookNo.Text);
            Assert.Equal(1, main.EntVoucher.position);
            main.EntVoucher.Close();
        }
    }
}
