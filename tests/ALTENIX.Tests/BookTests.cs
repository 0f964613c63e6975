// The document books (frmDocBook), driven as a user does: a book named and saved in the receipt notes'
// book dialog is read back, and choosing it makes it the receipt notes' current book (get_books); the
// batch delete (frmDeleteGroup) removes a range of one book's documents with their journal lines.
// Needs scripts/db-up.sh first and an X display.
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    public class BookTests
    {
        [Fact]
        public void ABookNamedAndSavedIsReadBackAndChosen()
        {
            var book = new frmRecNotBook();
            book.Show();
            Assert.Equal(256, book.dataGridView1.Rows.Count);
            Button edit = book.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).First(b => b.Text == "تعديل");
            edit.PerformClick();
            book.dataGridView1.Rows[3].Cells[1].Value = "قبض الفرع";
            book.btnSave.PerformClick();

            // Read back from the database; a name without a first number starts at 1.
            DataGridViewRow row = book.dataGridView1.Rows[3];
            Assert.Equal(new object[] { 3, "قبض الفرع", "1" }, new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value });

            book.dataGridView1.CurrentCell = row.Cells[0];
            book.btnOK.PerformClick();
            Assert.Equal(1, book.select);
            var chosen = new Gen().get_books("5").Rows[0];
            Assert.Equal(new object[] { 3, "قبض الفرع", 1 }, chosen.ItemArray);
        }
    
        [Fact]
        public void ANameTypedAfterEditIsKeptWhenOKChoosesItsBook()
        {
            if (new StorOut().get_StorOut_book().Rows.Count > 0) new StorOut().update_StorOut_book(4, "", "");
            var book = new ALTENIX.PL.Stock.frmStorOutBook();
            book.Show();
            book.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).First(b => b.Text == "تعديل").PerformClick();
            // Book 4's name and first number typed into their cells, then OK without Save.
            foreach (var typed in new[] { new { cell = 1, text = "Out4" }, new { cell = 2, text = "7" } })
            {
                book.dataGridView1.CurrentCell = book.dataGridView1.Rows[4].Cells[typed.cell];
                book.dataGridView1.BeginEdit(true);
                book.dataGridView1.EditingControl.Text = typed.text;
            }
            book.btnOK.PerformClick();

            Assert.Equal(1, book.select);
            DataRow kept = new StorOut().get_StorOut_book().Rows[4];
            Assert.Equal(new object[] { "Out4", "7" }, new[] { kept[1], kept[2] });
            Assert.Equal(new object[] { 4, "Out4", 7 }, new Gen().get_books("14").Rows[0].ItemArray);
        }

        [Fact]
        public void TheDialogOpensWhenTheRememberedBookIsNoneOfItsRows()
        {
            // As on a new company, where the book dialog is the first thing a document form shows.
            ALTENIX.Properties.Settings.Default.DelyBook = "";
            var book = new ALTENIX.PL.Stock.frmDelyBook();
            book.Show();
            Application.DoEvents();
            Assert.Equal("0", book.dataGridView1.CurrentRow.Cells[0].Value.ToString());
            book.Close();
        }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void BatchDeleteRemovesTheRangeOfOneBookWithItsLines()
        {
            Sql("DELETE FROM AccEntrace WHERE Doc LIKE 'tdel%'");
            Sql("DELETE FROM RecNot_tb WHERE Doc LIKE 'tdel%'");
            Sql("INSERT INTO RecNot_tb(Doc, BookNo, VoucherNo) VALUES ('tdel1', 7, 1), ('tdel2', 7, 2), ('tdel3', 7, 3), ('tdel4', 8, 2)");
            Sql("INSERT INTO AccEntrace(Doc) VALUES ('tdel1'), ('tdel2'), ('tdel3'), ('tdel4')");

            // The administrator, book 7 as its book dialog leaves it, documents 2 to 3 through "all of the book".
            ALTENIX.Properties.Settings.Default.User = "admin";
            var group = new frmDeleteGroup { voucher = "rec" };
            group.Show();
            group.txtBookNo.Text = "7";
            group.lblFrom1.Text = "2";
            group.lblEntCount.Text = "3";
            group.chkAll.Checked = true;
            // The user confirms the deletion.
            var yes = new System.Windows.Forms.Timer { Interval = 100 };
            yes.Tick += delegate { Application.OpenForms.OfType<frmTowBtn>().FirstOrDefault(t => t.Visible)?.btnOK.PerformClick(); };
            yes.Start();
            ((Button)typeof(frmDeleteGroup).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(group)).PerformClick();
            yes.Stop();
            for (int i = 0; i < 100 && !group.IsDisposed; i++) { Application.DoEvents(); Thread.Sleep(50); }

            Assert.Equal("tdel1 tdel4", Sql("SELECT string_agg(Doc, ' ' ORDER BY Doc) FROM RecNot_tb WHERE Doc LIKE 'tdel%'"));
            Assert.Equal("tdel1 tdel4", Sql("SELECT string_agg(Doc, ' ' ORDER BY Doc) FROM AccEntrace WHERE Doc LIKE 'tdel%'"));
        }
    }
}
