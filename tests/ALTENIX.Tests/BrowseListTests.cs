// The documents' browse lists: the journal voucher list filled through DocumentBrows.all_ent_gen, as its
// Search button does, over vouchers put in the tables (book 9001). Needs scripts/db-up.sh first.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ALTENIX.PL.AllDocument;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// The static constructor resets book 9001 once, before the first test uses the class. Numbers
    /// then searches that book and returns the distinct voucher numbers shown, so each assertion
    /// depends only on the check boxes and dates the test sets on the shared frmAllEnt instance.
    /// </summary>
    public class BrowseListTests
    {
        /// <summary>
        /// AccEntrace rows are deleted before their vouchers. Vouchers 1 and 3 are posted and 2 is
        /// not, while 4 is posted but in the recycle bin, so it must never be listed.
        /// </summary>
        static BrowseListTests()
        {
            // Uses a separate connection built from the DataAccessLayer's connection string and
            // disposes it when the block ends.
            using (var c = new SqlConnection(new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString))
            {
                c.Open();
                new SqlCommand(@"
DELETE FROM AccEntrace WHERE Doc LIKE 'T9001-%';
DELETE FROM Ent_tb WHERE BookNo = 9001;
INSERT INTO Ent_tb (ID, VoucherNo, VoucherDate, BookNo, Doc, Post, InRecycle) VALUES
    (900101, 1, '2026-01-10', 9001, 'T9001-1', 'مرحل', 'no'),
    (900102, 2, '2026-02-10', 9001, 'T9001-2', 'غير مرحل', 'no'),
    (900103, 3, '2026-03-10', 9001, 'T9001-3', 'مرحل', 'no'),
    (900104, 4, '2026-03-11', 9001, 'T9001-4', 'مرحل', 'yes');
INSERT INTO AccEntrace (Doc, AccID, Debit, Credit, EntNo) VALUES
    ('T9001-1', '101', 10, 0, 1), ('T9001-1', '201', 0, 10, 1), ('T9001-2', '101', 20, 0, 2),
    ('T9001-3', '101', 30, 0, 3), ('T9001-4', '101', 40, 0, 4);", c).ExecuteNonQuery();
            }
        }

        static int[] Numbers(frmAllEnt list)
        {
            list.txtBookNo.Text = "9001";
            list.load_list();
            // Distinct is needed because a voucher with several entry lines, such as T9001-1 with
            // two, fills several grid rows.
            return ((DataTable)list.dataGridView1.DataSource).Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt32(r["الرقم"])).Distinct().ToArray();
        }

        [Fact]
        public void JournalListShowsPostedUnpostedAndDatedVouchers()
        {
            frmAllEnt list = frmAllEnt.get_all_ent;
            list.ChkPost.Checked = true; list.ChkUnPost.Checked = false; list.chkDate.Checked = false;
            Assert.Equal(new[] { 1, 3 }, Numbers(list));
            list.ChkPost.Checked = false; list.ChkUnPost.Checked = true;
            Assert.Equal(new[] { 2 }, Numbers(list));
            list.ChkPost.Checked = true;
            list.chkDate.Checked = true;
            list.dtpFrom.Value = new DateTime(2026, 2, 1); list.dtpTo.Value = new DateTime(2026, 3, 31);
            // February 1 to March 31 keeps voucher 2 (February 10) and voucher 3 (March 10) and
            // drops voucher 1 (January 10). Voucher 4 stays out because it is recycled.
            Assert.Equal(new[] { 2, 3 }, Numbers(list));
            list.Close();
        }
    }
}
