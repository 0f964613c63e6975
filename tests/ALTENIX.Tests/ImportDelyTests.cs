// Importing delivery notes from a sheet (frmImportDelyFromBazar1): the sheet's rows, as the form
// reads them from the workbook, become one delivery note per dated row with the lines of the same
// customer and notes. Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Each test gets its own instance, so each has its own timer, started in the constructor and
    /// stopped in Dispose.
    /// </summary>
    public class ImportDelyTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public ImportDelyTests()
        {
            // Every modal frmOK is closed, so information and error messages never block the
            // import.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        /// <summary>
        /// Only non-public fields are found here; a public one would come back null and throw.
        /// </summary>
        static void Set(Form f, string name, object value) =>
            f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, value);

        /// <summary>
        /// Opens a connection, runs one command and returns the first column of its first row. The
        /// connection is closed even when the command throws.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void ASheetBecomesOneNotePerDatedRowWithItsCustomersLines()
        {
            // The importing user is set to admin before the form loads.
            ALTENIX.Properties.Settings.Default.User = "admin";
            // ON CONFLICT DO NOTHING lets the seed rows be inserted again on every run.
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ib1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('ibp1', 'مادة 1', 'قطعة'), ('ibp2', 'مادة 2', 'قطعة') ON CONFLICT DO NOTHING");

            var sheet = new DataTable();
            // The sheet's cells are read by position, so ten plain columns, c0 to c9, stand in for
            // the workbook's columns.
            for (int c = 0; c < 10; c++) sheet.Columns.Add("c" + c);
            sheet.Rows.Add(DateTime.Today.ToString(), "ib1", "1", "ibp1", "", "3", "", "2", "", "n1");
            // This row has no date but the same account, ib1, and the same n1 in c9. It joins the
            // note started by the dated row before it.
            sheet.Rows.Add("", "ib1", "1", "ibp2", "", "1", "", "5", "", "n1");
            var dated = sheet.Clone();
            // dt1 holds only the dated rows: one note is made per dated row.
            dated.ImportRow(sheet.Rows[0]);

            var frm = new frmImportDelyFromBazar1();
            frm.Show();
            Application.DoEvents();
            // Doc1, BookNo and StartNo build the note number: "ت" + 7 + "/" + 1 gives 'ت7/1', the
            // value the queries look for.
            Set(frm, "BookNo", "7"); Set(frm, "StartNo", "1"); Set(frm, "BookName", "تسليم اختبار"); Set(frm, "Doc1", "ت");
            Set(frm, "dt1", dated); Set(frm, "dt2", sheet); Set(frm, "select", 1);
            // What btnInvoice runs, without its worker threads: the sheet's check, then the import.
            frm.GetType().GetMethod("chk_error", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
            // A zero error count means the sheet passed its check. The field is an int, so it
            // compares with the literal 0.
            Assert.Equal(0, frm.GetType().GetField("error", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm));
            frm.GetType().GetMethod("Import", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);

            Assert.Equal("ib1", Sql("SELECT AccID FROM Dely_tb WHERE Doc = 'ت7/1'"));
            // Lines are joined in product order, with quantities cast to whole numbers. The two
            // rows' c3 and c5 give "ibp1 3,ibp2 1".
            Assert.Equal("ibp1 3,ibp2 1", Sql("SELECT string_agg(PrdID || ' ' || Qty1::int, ',' ORDER BY PrdID) FROM DelyDetail_tb WHERE Doc = 'ت7/1'"));
            frm.Close();
        }

        [Fact]
        public void TheImportButtonChecksTheSheetAndImportsItIntoTheChosenBook()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ib1', 'زبون', 'فرعي') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('ibp1', 'مادة 1', 'قطعة') ON CONFLICT DO NOTHING");
            // Book 8 is created starting at 1. The call may also find the book already there from
            // an earlier run.
            new ALTENIX.BL.DelyOrder().create_dely_book(8, "استيراد اختبار", "1");
            // Every note already in book 8 is moved to the recycle bin, so the final query counts
            // only the notes this import makes.
            Sql("UPDATE Dely_tb SET InRecycle = 'yes' WHERE BookNo = 8");
            // The book dialog is answered with book 8.
            var pick = new Timer { Interval = 100 };
            pick.Tick += delegate
            {
                // Only modal pickers with a handle are answered, since BeginInvoke needs a window
                // handle.
                foreach (var b in Application.OpenForms.OfType<frmPickList>().Where(f => f.Modal && f.IsHandleCreated).ToList())
                    b.BeginInvoke((MethodInvoker)delegate
                    {
                        // The row whose first cell is "8" is chosen. First throws if book 8 is not
                        // listed.
                        b.dataGridView1.CurrentCell = b.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value?.ToString() == "8").Cells[0];
                        b.btnOK.PerformClick();
                    });
            };
            pick.Start();
            try
            {
                var frm = new frmImportDelyFromBazar1();
                frm.Show();
                Application.DoEvents();
                // The book dialog opens modally, and the pick timer answers it inside that loop.
                frm.btnBook.PerformClick();
                // The sheet as btnEmport reads it from the workbook and shows it (ACE OLE DB, which Mono lacks).
                var sheet = new DataTable();
                for (int c = 0; c < 10; c++) sheet.Columns.Add("c" + c);
                sheet.Rows.Add(DateTime.Today.ToString(), "ib1", "1", "ibp1", "", "4", "", "2", "", "n2");
                // dt1 gets a copy because the sheet's only row is dated.
                Set(frm, "dt1", sheet.Copy()); Set(frm, "dt2", sheet); Set(frm, "select", 1);
                // The columns are cleared first, so the grid builds its columns from this table.
                frm.dataGridView2.Columns.Clear();
                frm.dataGridView2.DataSource = sheet;
                frm.btnInvoice.PerformClick();
                // The line is looked up through its note, so only the not-recycled notes of book 8
                // take part.
                Assert.Equal("ibp1 4", Sql("SELECT string_agg(l.PrdID || ' ' || l.Qty1::int, ',') FROM Dely_tb h JOIN DelyDetail_tb l ON l.Doc = h.Doc WHERE h.BookNo = 8 AND h.InRecycle = 'no'"));
                frm.Close();
            }
            finally { pick.Stop(); }
        }
    }
}
