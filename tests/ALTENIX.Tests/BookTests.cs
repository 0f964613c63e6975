// The document books (frmDocBook), driven as a user does: a book named and saved in the receipt notes'
// book dialog is read back, and choosing it makes it the receipt notes' current book (get_books).
// Needs scripts/db-up.sh first and an X display.
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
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
    }
}
