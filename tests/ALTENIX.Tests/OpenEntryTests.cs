// The opening entry (frmOpenEntry, opened as the document finder opens it), driven through its own
// buttons: two lines are entered, saved and posted, and a new window shows them again; the entry is
// fetched from the previous year's balance sheet (frmImportopenEnt, the previous year's database
// being this one).
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using Xunit;

namespace ALTENIX.Tests
{
    public class OpenEntryTests : IDisposable
    {
        // The confirmations are answered yes and the messages closed, on the test thread's message loop.
        // The fetch dialog is started once (after the tick: a tick does not come while one runs).
        readonly Timer timer = new Timer { Interval = 100 };
        bool fetching;
        public OpenEntryTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmImportopenEnt i && !fetching) { fetching = true; i.BeginInvoke((MethodInvoker)(() => Click(i, "btnEmportFromExel"))); }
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

        static frmOpenEntry Open()
        {
            var f = new frmOpenEntry();
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void TwoLinesAreSavedPostedAndShownAgain()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('oe1', 'صندوق', 'حساب تفصيلي'), " +
                "('oe2', 'رأس المال', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            new ALTENIX.BL.Gen().loadCard();

            var f = Open();
            Click(f, "btnEdit");
            var grid = Get<DataGridView>(f, "DGV_voucher");
            grid.Rows[0].Cells[1].Value = "400"; grid.Rows[0].Cells[3].Value = "oe1";
            grid.Rows[1].Cells[2].Value = "400"; grid.Rows[1].Cells[3].Value = "oe2";
            Click(f, "btnSave");
            Assert.Equal("oe1 400 0,oe2 0 400", Sql("SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) " +
                "FROM AccEntrace WHERE Doc = 'القيد الافتتاحي' AND InRecycle = 'no'"));
            Assert.Equal("مرحل", Sql("SELECT Post FROM OpenEnt_tb"));
            f.Close();

            f = Open();
            grid = Get<DataGridView>(f, "DGV_voucher");
            Assert.Equal(3, grid.Rows.Count);   // the two lines and the totals row
            Assert.Equal("oe1", grid.Rows[0].Cells[3].Value);
            Assert.Equal("صندوق", grid.Rows[0].Cells[4].Value);
            Assert.Equal("400", grid.Rows[1].Cells[2].Value);
            Assert.Equal("مرحل", f.lblPost.Text);
            f.Close();
        }

        [Fact]
        public void TheEntryIsFetchedFromThePreviousYearsBalanceSheet()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type, Closing, AccRoot) VALUES ('ox0', 'الموجودات', 'حساب عام رئيسي', 1, NULL), " +
                "('ox1', 'صندوق', 'حساب تفصيلي', 1, 'ox0'), ('ox2', 'رأس المال', 'حساب تفصيلي', 1, 'ox0'), " +
                "('ox9', 'الأرباح والمخزون', 'حساب تفصيلي', 1, 'ox0') ON CONFLICT DO NOTHING");
            Sql("DELETE FROM AccEntrace WHERE Doc = 'ox-doc'");
            Sql("INSERT INTO AccEntrace (AccID, Debit, Credit, Doc, AccDate) VALUES ('ox1', 900, 0, 'ox-doc', current_date - 1), " +
                "('ox2', 0, 900, 'ox-doc', current_date - 1)");
            Sql("UPDATE AccSetting_tb SET AccID = 'ox9' WHERE ID IN ('10', '11', '12') AND coalesce(AccID, '') = ''");
            Sql($"UPDATE Owner_tb SET PrevewDB = '{ALTENIX.Properties.Settings.Default.DB}'");
            new ALTENIX.BL.Gen().loadCard();

            var f = Open();
            Click(f, "btnEdit");
            Click(f, "btnImportEnt");
            var rows = Get<DataGridView>(f, "DGV_voucher").Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal("900", rows.Single(r => "ox1".Equals(r.Cells[3].Value)).Cells[1].Value);
            Assert.Equal("900", rows.Single(r => "ox2".Equals(r.Cells[3].Value)).Cells[2].Value);
            f.Close();
        }
    }
}
