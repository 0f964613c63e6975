// The contracting lists opened from their menu items: the owner contracts, owner extracts and subcontractor
// extracts lists take their filters from their own search options (answered here as a user would) and list
// the documents in the tables; the extracts' posted / unposted switches; a row double-clicked opens its
// document in its form through the finder. Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.AllDocument;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Opens three contracting lists from frmMain's menu items over rows this fixture inserts,
    /// checking the documents each list shows and that a double-click opens its document's form.
    /// The constructor clears and reinserts fixed-ID contracts and extracts of contract number
    /// 9701, starts a timer that answers each list's search options with that number, and shows the
    /// main window so the menu items open MDI children. Open clicks an item and pumps messages
    /// until the list exists. Dispose closes the children, clears the main window's document
    /// references, hides it and deletes the rows.
    /// </summary>
    public class ContractListTests : IDisposable
    {
        // The search options get contract number 9701 and OK; the finder's loading dialog and messages close.
        readonly Timer guard = new Timer { Interval = 100 };
        public ContractListTests()
        {
            guard.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms of another thread are skipped, since their controls must not be
                    // touched from this one.
                    if (!f.Modal || f.InvokeRequired) continue;
                    // The options forms name their OK button btnOK or btnOk, so each field name
                    // has to match its form type.
                    if (f is PL.Subcontractor.frmConExtrarctSerachOptions c) { c.txtContNo.Text = "9701"; Get<Button>(c, "btnOK").PerformClick(); }
                    else if (f is PL.OwnerExtract.frmOwnerExtrarctSerachOptions o) { o.txtContNo.Text = "9701"; Get<Button>(o, "btnOk").PerformClick(); }
                    else if (f is PL.Subcontractor.frmExtrarctSerachOptions s) { s.txtContNo.Text = "9701"; Get<Button>(s, "btnOk").PerformClick(); }
                    else if (f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                }
            };
            guard.Start();
            ALTENIX.Properties.Settings.Default.User = "admin";
            // The deletes come first because these inserts, unlike the accounts, have no ON
            // CONFLICT and would fail on rows a failed run left; extract 97001 is posted and 97002
            // carries the other Post value, which the posted switch test relies on.
            Sql(@"DELETE FROM OwnerExtract_tb WHERE extractID = 97001; DELETE FROM Extract_tb WHERE extractID IN (97001, 97002);
DELETE FROM OwnerContract_tb WHERE ContID = 97001; DELETE FROM SubContract_tb WHERE ContID = 97001;
INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('cl1', 'مالك القائمة', 'حساب تفصيلي'), ('cl2', 'مقاول القائمة', 'حساب تفصيلي') ON CONFLICT DO NOTHING;
INSERT INTO OwnerContract_tb(ContID, ContNo, ContractorID, Prj, ContDate) VALUES (97001, 9701, 'cl1', 'برج', '2026-03-01');
INSERT INTO SubContract_tb(ContID, ContNo, ContractorID, Prj, ContDate) VALUES (97001, 9701, 'cl2', 'برج', '2026-03-02');
INSERT INTO OwnerExtract_tb(extractID, extractNo, ContID, extractDate, Doc, SubContExtractNo, ContractorID, Net, Post)
    VALUES (97001, 9701, 97001, '2026-04-01', 'مستخلص مشروع/9701/1', 1, 'cl1', 950, 'مرحل');
INSERT INTO Extract_tb(extractID, extractNo, ContID, extractDate, Doc, SubContExtractNo, ContractorID, Net, Post) VALUES
    (97001, 9701, 97001, '2026-04-02', 'المستخلص/9701/1', 1, 'cl2', 480, 'مرحل'),
    (97002, 9702, 97001, '2026-05-02', 'المستخلص/9702/2', 2, 'cl2', 300, 'غير مرحل')");
            frmMain.get_main.Show();
        }

        public void Dispose()
        {
            guard.Stop();
            // Closing the children lets Open's Single find exactly one list in the next test.
            foreach (Form f in frmMain.get_main.MdiChildren) f.Close();
            // The tests read the opened documents through these references; clearing them keeps a
            // later test from reading a form closed here.
            frmMain.get_main.OwnerContract = null; frmMain.get_main.OwnerExtractNo = null; frmMain.get_main.ExtractNo = null;
            frmMain.get_main.Hide();   // later tests' forms don't open inside it
            Sql(@"DELETE FROM OwnerExtract_tb WHERE extractID = 97001; DELETE FROM Extract_tb WHERE extractID IN (97001, 97002);
DELETE FROM OwnerContract_tb WHERE ContID = 97001; DELETE FROM SubContract_tb WHERE ContID = 97001");
        }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// Runs one or more statements separated by semicolons on a fresh connection that is closed
        /// afterwards.
        /// </summary>
        static void Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { new SqlCommand(text, dal.sqlconnection).ExecuteNonQuery(); }
            finally { dal.close(); }
        }

        // The list the menu item opens, filled once its search options are answered.
        static T Open<T>(ToolStripMenuItem item) where T : frmAllDocList
        {
            item.PerformClick();
            // Several passes give the click, the options dialog the timer answers and the list's
            // filling time to run.
            for (int i = 0; i < 5; i++) Application.DoEvents();
            // Single throws if the item opened no list or if a list of that type is still open
            // from before.
            return frmMain.get_main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Document text of every row in grid order, read from the document column by its header
        /// name.
        /// </summary>
        static string[] Docs(frmAllDocList list) =>
            list.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["المستند"].Value.ToString()).ToArray();

        static void DoubleClick(frmAllDocList list, int row)
        {
            DataGridView grid = list.dataGridView1;
            // OnCellDoubleClick is protected, so it is called through reflection to raise
            // CellDoubleClick on the document column as a user's double-click would.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["المستند"].Index, row) });
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        [Fact]
        public void TheOwnerContractsListShowsTheContractAndOpensIt()
        {
            var list = Open<frmAllOwnerContract>(frmMain.get_main.toolStripMenuItem131);
            // The owner contract row is inserted with no Doc, so the shown text is built by the
            // list around contract number 9701.
            Assert.Equal(new[] { "عقد مشروع9701" }, Docs(list));
            DoubleClick(list, 0);
            Assert.Equal("9701", frmMain.get_main.OwnerContract.txtContNo.Text);
        }

        [Fact]
        public void TheOwnerExtractsListShowsTheExtractAndOpensIt()
        {
            var list = Open<frmAllOwnerExtract>(frmMain.get_main.toolStripMenuItem133);
            Assert.Equal(new[] { "مستخلص مشروع/9701/1" }, Docs(list));
            DoubleClick(list, 0);
            Assert.Equal("مستخلص مشروع/9701/1", frmMain.get_main.OwnerExtractNo.txtDoc.Text);
        }

        [Fact]
        public void TheSubcontractorExtractsListKeepsPostedAndUnpostedApartAndOpensAnExtract()
        {
            var list = Open<frmAllExtract>(frmMain.get_main.استعراضالمستخلصاتToolStripMenuItem);
            // With the posted switch left as the list opens, both extracts of contract 9701
            // appear.
            Assert.Equal(new[] { "المستخلص/9701/1", "المستخلص/9702/2" }, Docs(list));
            // Switched off, only 97002, inserted with the other Post value, remains after the
            // search.
            list.ChkPost.Checked = false;
            list.btnSearch.PerformClick();
            Application.DoEvents();
            Assert.Equal(new[] { "المستخلص/9702/2" }, Docs(list));
            DoubleClick(list, 0);
            Assert.Equal("المستخلص/9702/2", frmMain.get_main.ExtractNo.txtDoc.Text);
        }
    }
}
