// Printing under Mono, as the program runs it: a journal voucher printed through its Access report (Access
// made as the other callers make it, not by COM class id; then the code's own message, as Mono has no OLE
// DB), a batch print of receipt notes (its dialog lists the installed printers) and of journal vouchers
// (from the first of the range, found by its number), a grid print of the stock balance report (a PDF from
// the PDF printer), and the failed OLE DB connection every Access print starts with, whose finalizer no
// longer ends the program.
// Needs scripts/db-up.sh and scripts/printer-up.sh first and an X display.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.StockStatment;
using ALTENIX.PL.Voucher;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace ALTENIX.Tests
{
    public class PrintTests : IDisposable
    {
        const string NoReport = "تعذر فتح ملف التقارير";
        // The dialogs answered on the test thread's message loop: confirmations yes, printer chosen, messages
        // noted and closed, the batch range and the grid print options as the user gives them.
        readonly Timer timer = new Timer { Interval = 100 };
        readonly List<string> messages = new List<string>();
        List<string> printers;
        string chosen;
        public PrintTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (f is frmOK ok && ok.Tag == null)
                    {
                        messages.Add(ok.lblText.Text);
                        ok.Tag = "noted";
                        f.BeginInvoke((MethodInvoker)delegate { f.Close(); f.Tag = null; });
                    }
                    else if (f is frmTowBtn yes) yes.btnOK.PerformClick();
                    else if (f is frmSelectPrenter) Get<Button>(f, "btnOK").PerformClick();
                    else if (f is frmPrintAll all)
                    {
                        printers = Get<ComboBox>(all, "cboLocalPrinters").Items.Cast<string>().ToList();
                        chosen = Get<ComboBox>(all, "cboLocalPrinters").SelectedItem as string;
                        all.txtFrom.Text = "1"; all.txtTo.Text = "2";
                        Get<Button>(all, "btnOk").PerformClick();
                    }
                    else if (f is PrintOptions) f.Controls.OfType<Button>().Single(b => b.Text == "طباعة").PerformClick();
            };
            timer.Start();
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("UPDATE FastReportRpt_tb SET IsUseFastReport = false");   // the Access reports
        }
        public void Dispose() { timer.Stop(); }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        static frmRecNote ReceiptNotes()
        {
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('prn1', 'عميل', 'فرعي'), ('prn2', 'صندوق', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("5", 17, "قبض طباعة", 1);
            new Gen().loadCard();
            var acc = new RecNotVoucher();
            foreach (var n in new[] { 1, 2 })
                if (Sql($"SELECT 1 FROM RecNot_tb WHERE Doc = 'RN/17/{n}'") == null)
                {
                    acc.add_rec_not_no(n, DateTime.Today, "", "مرحل", "RN/17/" + n, 17, "no", 1700 + n, "قبض طباعة", "1");
                    acc.add_rec_not_deteles("prn1", 0, 10, "قبض", "RN/17/" + n, DateTime.Today, "مرحل", n, 1700 + n, "no", "", "", "prn2", "0", "", "", "1", "0", "0", "17");
                    acc.add_rec_not_deteles("prn2", 10, 0, "قبض", "RN/17/" + n, DateTime.Today, "مرحل", n, 1700 + n, "no", "", "", "prn1", "0", "", "", "1", "0", "0", "17");
                }
            var rec = new frmRecNote();
            rec.Show();
            Application.DoEvents();
            Assert.Equal("RN/17/2", rec.txtDoc.Text);
            Get<Button>(rec, "btnSelectReport").Text = "سند قبض";   // a report chosen, so the Print table is filled
            return rec;
        }

        [Fact]
        public void AJournalVoucherPrintReachesTheAccessStandIn()
        {
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pent1', 'صندوق', 'فرعي'), ('pent2', 'بنك', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("1", 14, "قيود طباعة", 1);
            new Gen().loadCard();
            var ent = new frmEntVoucher1();
            ent.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ent, "DGV_voucher");
            Get<Button>(ent, "btnNew").PerformClick();
            grid.Rows[0].Cells[1].Value = 10m; grid.Rows[0].Cells[3].Value = "pent1";
            grid.Rows[1].Cells[2].Value = 10m; grid.Rows[1].Cells[3].Value = "pent2";
            Get<Button>(ent, "btnSave").PerformClick();
            Application.DoEvents();
            Get<Button>(ent, "btnSelectReport").Text = "سند قيد";
            Get<Button>(ent, "btnPrint").PerformClick();
            Assert.Contains(NoReport, messages);
            ent.Close();
        }

        [Fact]
        public void BatchPrintListsTheInstalledPrintersAndPrintsTheRange()
        {
            var rec = ReceiptNotes();
            Get<Button>(rec, "btnPrintGroup").PerformClick();
            Assert.Equal(PrinterSettings.InstalledPrinters.Cast<string>(), printers);
            Assert.Contains("PDF", printers);
            Assert.Equal(new PrinterSettings().PrinterName, chosen);
            Assert.Equal(1, frmPrintAll.get_printAll.select);
            Assert.Equal(2, messages.Count(m => m == NoReport));   // notes 1 and 2
            rec.Close();
        }

        [Fact]
        public void BatchPrintOfJournalVouchersStartsAtTheFirstOfTheRange()
        {
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('pent1', 'صندوق', 'فرعي'), ('pent2', 'بنك', 'فرعي') ON CONFLICT DO NOTHING");
            new Gen().select_books("1", 15, "قيود جماعية", 1);
            new Gen().loadCard();
            var ent = new frmEntVoucher1();
            ent.Show();
            Application.DoEvents();
            var grid = Get<DataGridView>(ent, "DGV_voucher");
            while (Convert.ToInt32(Sql("SELECT count(*) FROM Ent_tb WHERE BookNo = 15")) < 2)
            {
                Get<Button>(ent, "btnNew").PerformClick();
                grid.Rows[0].Cells[1].Value = 10m; grid.Rows[0].Cells[3].Value = "pent1";
                grid.Rows[1].Cells[2].Value = 10m; grid.Rows[1].Cells[3].Value = "pent2";
                Get<Button>(ent, "btnSave").PerformClick();
                Application.DoEvents();
            }
            Get<Button>(ent, "btnSelectReport").Text = "سند قيد";
            Get<Button>(ent, "btnPrintGroup").PerformClick();
            Assert.Equal(1, frmPrintAll.get_printAll.select);
            Assert.Equal(2, messages.Count(m => m == NoReport));   // vouchers 1 and 2
            Assert.Equal("2", Get<TextBox>(ent, "txtEntNo").Text);
            ent.Close();
        }

        [Fact]
        public void AGridPrintOfTheStockBalanceWritesAPdf()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime before = DateTime.Now.AddSeconds(-1);
            var report = frmInventoryBalance.get_statment;
            report.Show();
            var rows = new System.Data.DataTable();
            rows.Columns.Add("المادة"); rows.Columns.Add("الكمية");
            rows.Rows.Add("مادة 1", "5"); rows.Rows.Add("مادة 2", "7");
            report.dataGridView1.DataSource = rows;
            Application.DoEvents();
            Get<Button>(report, "btnPrint").PerformClick();
            // cups-pdf writes the job into the printing user's ~/PDF.
            for (int i = 0; i < 900 && !(Directory.Exists(dir) && new DirectoryInfo(dir).GetFiles("*.pdf").Any(p => p.LastWriteTime >= before && p.Length > 0)); i++)
                Thread.Sleep(100);
            Assert.Contains(new DirectoryInfo(dir).GetFiles("*.pdf"), p => p.LastWriteTime >= before && p.Length > 0);
            report.Close();
        }

        [Fact]
        public void AGridPrintWithAnEmptyCellOfAnUnboundGridWritesAPdf()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime before = DateTime.Now.AddSeconds(-1);
            var report = frmInventoryBalance.get_statment;
            report.Show();
            var grid = report.dataGridView1;
            grid.DataSource = null;
            grid.Columns.Clear();
            grid.Columns.Add("prd", "المادة"); grid.Columns.Add("qty", "الكمية");
            grid.Rows.Add("مادة 1", "5"); grid.Rows.Add("مادة 2", null);   // an empty cell: its Value is null
            Application.DoEvents();
            Get<Button>(report, "btnPrint").PerformClick();
            for (int i = 0; i < 900 && !(Directory.Exists(dir) && new DirectoryInfo(dir).GetFiles("*.pdf").Any(p => p.LastWriteTime >= before && p.Length > 0)); i++)
                Thread.Sleep(100);
            Assert.Contains(new DirectoryInfo(dir).GetFiles("*.pdf"), p => p.LastWriteTime >= before && p.Length > 0);
            report.Close();
        }

        // Every Access print starts with DataAccessLayer1, whose OLE DB connection Mono can't make. The program
        // runs with Mono's default policy, under which an exception thrown by a finalizer ends the process; the
        // test host keeps running (its policy is the legacy one), so this runs in a process of its own.
        [Fact]
        public void AFailedAccessConnectionLeavesTheProgramRunningAfterItsFinalizers()
        {
            string dir = Path.Combine(Path.GetTempPath(), "altenix-finalizers-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string bin = AppDomain.CurrentDomain.BaseDirectory, exe = Path.Combine(dir, "print.exe");
                File.WriteAllText(Path.Combine(dir, "print.cs"),
                    "class Print {\n" +
                    "  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]\n" +
                    "  static string Open() { try { new ALTENIX.DAL.DataAccessLayer1(); return \"opened\"; } catch (System.NotImplementedException) { return \"refused\"; } }\n" +
                    "  static void Main() { System.Console.WriteLine(Open()); System.GC.Collect(); System.GC.WaitForPendingFinalizers(); System.Console.WriteLine(\"running\"); }\n" +
                    "}\n");
                Run("mcs", $"-out:{exe} -r:{Path.Combine(bin, "ALTENIX.exe")} {Path.Combine(dir, "print.cs")}", bin);
                Assert.Equal("refused\nrunning\n", Run("mono", exe, bin));
            }
            finally { Directory.Delete(dir, true); }
        }

        static string Run(string file, string args, string monoPath)
        {
            var start = new System.Diagnostics.ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_PATH"] = monoPath;
            using (var p = System.Diagnostics.Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
