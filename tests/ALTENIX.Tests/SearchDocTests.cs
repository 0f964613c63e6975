// The document finder (searchDoc) as a user reaches it: the journal list from the main window's menu,
// a double-click on a voucher's row, and the finder's own search path (search_doc: its worker hands the
// lookups to the main window's thread behind the loading dialog), which opens the journal voucher at
// that voucher's place in its book. Needs scripts/db-up.sh first and an X display.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.AllDocument;
using Xunit;

namespace ALTENIX.Tests
{
    public class SearchDocTests : IDisposable
    {
        // Whatever dialog still shows (the book chooser, a message) is closed, its text kept, and a
        // loading dialog left open 30 s (its search never handed over) too: the test fails, never waits.
        readonly Timer guard = new Timer { Interval = 200 };
        readonly List<string> messages = new List<string>();
        DateTime loadingSince = DateTime.MaxValue;
        public SearchDocTests()
        {
            // The program has one UI thread; xunit may run this test on another thread than the one
            // that made the main window, whose thread then never serves the finder's hand-over.
            if (frmMain.frm != null && frmMain.frm.IsHandleCreated && frmMain.frm.InvokeRequired) frmMain.frm = null;
            if (frmLoading.frm != null && frmLoading.frm.IsHandleCreated && frmLoading.frm.InvokeRequired) frmLoading.frm = null;
            if (frmAllEnt.frm != null && frmAllEnt.frm.IsHandleCreated && frmAllEnt.frm.InvokeRequired) frmAllEnt.frm = null;
            guard.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || f.InvokeRequired) continue;
                    if (f is frmLoading)
                    {
                        if (loadingSince == DateTime.MaxValue) loadingSince = DateTime.Now;
                        if (DateTime.Now - loadingSince < TimeSpan.FromSeconds(30)) continue;
                    }
                    if (f is frmOK ok) messages.Add(ok.lblText.Text);
                    f.BeginInvoke((MethodInvoker)f.Close);
                }
            };
            guard.Start();
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql(@"DELETE FROM AccEntrace WHERE Doc LIKE 'قيد97/%'; DELETE FROM Ent_tb WHERE BookNo = 97;
INSERT INTO Ent_tb(ID, VoucherNo, VoucherDate, BookNo, BookName, StartNo, Doc, Post, InRecycle) VALUES
    (9701, 1, now(), 97, 'دفتر البحث', '1', 'قيد97/1', 'غير مرحل', 'no'), (9702, 2, now(), 97, 'دفتر البحث', '1', 'قيد97/2', 'غير مرحل', 'no');
INSERT INTO AccEntrace(Doc, AccID, Debit, Credit, EntNo) VALUES ('قيد97/1', '101', 10, 0, 1), ('قيد97/2', '101', 20, 0, 2)");
            // The user's journal book chosen, as the book dialog does, so the voucher opens without asking.
            new Gen().select_books("1", 97, "دفتر البحث", 1);
            frmMain.get_main.Show();
            if (frmMain.get_main.EntVoucher != null && !frmMain.get_main.EntVoucher.IsDisposed) frmMain.get_main.EntVoucher.Close();
            frmMain.get_main.EntVoucher = null;
        }
        public void Dispose()
        {
            guard.Stop();
            if (frmMain.get_main.EntVoucher != null) { frmMain.get_main.EntVoucher.edit = 0; frmMain.get_main.EntVoucher.Close(); }
            frmMain.get_main.EntVoucher = null;
            frmAllEnt.get_all_ent.Close();
            frmMain.get_main.Hide();   // later tests' forms don't open inside it
        }

        static void Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { new SqlCommand(text, dal.sqlconnection).ExecuteNonQuery(); }
            finally { dal.close(); }
        }

        // The journal list from the main menu, searched for the document, its row double-clicked.
        static void Find(string doc)
        {
            frmMain.get_main.استعراضسنداتالقيد.PerformClick();
            frmAllEnt list = frmAllEnt.get_all_ent;
            list.chkDate.Checked = false; list.ChkPost.Checked = true; list.ChkUnPost.Checked = true;
            list.txtBookNo.Text = "97"; list.txtDoc.Text = doc;
            list.btnSearch.PerformClick();
            DataGridView grid = list.dataGridView1;
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["المستند"].Value.ToString() == doc).Index;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["المستند"].Index, row) });
            Application.DoEvents();
        }

        [Fact]
        public void AVoucherFoundByItsNumberOpensAtItsPlaceInItsBook()
        {
            Find("قيد97/2");
            var ent = frmMain.get_main.EntVoucher;
            Assert.NotNull(ent);
            Assert.Equal("97", ent.txtBookNo.Text);
            Assert.Equal("2", ent.txtPosition.Text);
            Assert.Equal("قيد97/2", ent.txtDoc.Text);
            Assert.Empty(messages);
        }

        [Fact]
        public void AVoucherBeingEditedIsNotReplacedByTheFinder()
        {
            Find("قيد97/2");
            var ent = frmMain.get_main.EntVoucher;
            ent.btnEdit.PerformClick();
            Application.DoEvents();
            Assert.Equal(1, ent.edit);

            Find("قيد97/1");
            Assert.Same(ent, frmMain.get_main.EntVoucher);
            Assert.Equal("قيد97/2", ent.txtDoc.Text);
            Assert.Contains(messages, m => m.Contains("وضع التعديل"));
        }
    }
}
