// Shared dialogs that compute something, driven the way the documents and reports drive them:
// the column search, the grid export and the two Excel imports (from the rows already read).
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ALTENIX.PL;
using Xunit;

namespace ALTENIX.Tests
{
    public class DialogTests
    {
        static DataGridView Grid(int columns, params object[][] rows)
        {
            var dgv = new DataGridView { AllowUserToAddRows = false };
            for (int c = 0; c < columns; c++) dgv.Columns.Add("c" + c, "عمود " + c);
            foreach (var r in rows) dgv.Rows.Add(r);
            return dgv;
        }

        [Fact]
        public void ColumnSearchFindsTextOrAmountsAfterTheCurrentRow()
        {
            var dgv = Grid(2, new object[] { "حديد", "1,250.50" }, new object[] { "اسمنت", "250.5" }, new object[] { "حديد مجلفن", "1250.5" });
            // As a report's header double-click sets it up: one column, search starts after row 0.
            var search = new frmColumnsSearch { dgv = dgv, col = 0, selectedRow = 0 };
            search.txtFind.Text = "حديد";
            Assert.Equal(2, search.Find());
            Assert.Equal(0, search.Find());
            search = new frmColumnsSearch { dgv = dgv, col = 1, selectedRow = 0, isNum = true };
            search.txtFind.Text = "1250.5";
            Assert.Equal(2, search.Find());
            search.txtReplace.Text = "99";
            Assert.Equal(2, search.Replace());
            Assert.Equal("250.5", dgv.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void ExportWritesTitleHeadersAndQuotedCells()
        {
            var dgv = Grid(3, new object[] { "1", "حديد, مجلفن", "5" }, new object[] { "2", "قال \"نعم\"", "7" });
            dgv.Columns[2].Visible = false;
            string file = Path.GetTempFileName();
            new frmExportToExel { dgv = dgv, titl = "ميزان المراجعة" }.Export(file);
            Assert.Equal(new[] { "ميزان المراجعة", "عمود 0,عمود 1", "1,\"حديد, مجلفن\"", "2,\"قال \"\"نعم\"\"\"" }, File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void ImportTableMapsSheetColumnsByNameAndReadsAmounts()
        {
            // As the sales invoice sets it up: an empty copy of its lines, its headers, the amount
            // columns and the item code column (1); lines without an item code need no lookup.
            var lines = new DataTable();
            for (int c = 0; c < 5; c++) lines.Columns.Add();
            var import = new frmImportFromExel();
            import.dataGridView1.DataSource = lines;
            import.colCount = lines.Columns.Count;
            string[] headers = { "SN", "Code", "Name", "Qty", "Price" };
            for (int c = 0; c < 5; c++) import.col[c] = headers[c];
            import.num[0] = 3; import.num[4] = 4;
            import.AccID = 0; import.prdID = 1; import.Cost = 0; import.Prj = 0;
            var sheet = new DataTable();
            sheet.Columns.Add("Price"); sheet.Columns.Add("Name"); sheet.Columns.Add("Qty");
            sheet.Rows.Add("1,200.5", "خدمة", "2");
            sheet.Rows.Add("x", "نقل", "");
            import.Import(sheet);
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, "خدمة", "2", "1200.5" }, lines.Rows[0].ItemArray);
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, "نقل", DBNull.Value, DBNull.Value }, lines.Rows[1].ItemArray);
        }

        [Fact]
        public void ImportColumnFillsListRowsAndReadsAmounts()
        {
            // As the accounts list sets it up: its limit columns 17 and 18 are amounts.
            var dgv = Grid(21, new object[21], new object[21]);
            var import = new frmImportSpecColExcel { dgv = dgv, isFromVocher = false };
            import.num[0] = 17; import.num[1] = 18;
            import.ListColTrg.Items.Add("17-سقف الحساب");
            import.ListColTrg.Items.Add("20-ملاحظات");
            var sheet = new DataTable();
            sheet.Columns.Add("limit");
            sheet.Rows.Add("5,000"); sheet.Rows.Add("no limit"); sheet.Rows.Add("7");
            import.ListColTrg.SelectedIndex = 0;
            import.Import(sheet, 0);
            Assert.Equal(5000m, dgv.Rows[0].Cells[17].Value);
            Assert.Equal(DBNull.Value, dgv.Rows[1].Cells[17].Value);
            import.ListColTrg.SelectedIndex = 1;
            import.Import(sheet, 0);
            Assert.Equal("no limit", dgv.Rows[1].Cells[20].Value);
        }
    }
}
