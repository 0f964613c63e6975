// Distributing overheads to projects (frmInsertPrjOutlay), through its own view button: the period's
// overheads go to the projects in proportion to their costs, against the overheads account.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Salary;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// The timer answers the dialogs the view button opens: a modal frmSalaryEntry has its dt kept
    /// in entry and is then closed, a modal frmOK is just closed.
    /// </summary>
    public class ProjectOverheadsTests : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Stays null unless the entry dialog opened, which the NotNull check tests.
        /// </summary>
        DataTable entry;
        public ProjectOverheadsTests()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmSalaryEntry s) { entry = s.dt; s.BeginInvoke((MethodInvoker)s.Close); }
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
            };
            timer.Start();
        }
        public void Dispose() { timer.Stop(); }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void OverheadsAreSharedByTheProjectsCosts()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO AccountTree_tb(AccID, AccName, Type) VALUES ('ovh1', 'مصاريف عمومية', 'حساب تفصيلي'), ('ovh2', 'مصاريف المشاريع العمومية', 'حساب تفصيلي'), ('ovh3', 'مواد', 'حساب تفصيلي') ON CONFLICT DO NOTHING");
            // Earlier rows of this document are removed first so a rerun does not double the
            // amounts.
            Sql("DELETE FROM AccEntrace WHERE Doc = 'ovh-test'");
            // 1000 of overheads on ovh1 with no project, and 300 and 100 of ovh3 costs on two
            // projects, all inside the period set below.
            Sql("INSERT INTO AccEntrace(AccID, Debit, Credit, Doc, AccDate, Project) VALUES ('ovh1', 1000, 0, 'ovh-test', '2031-05-10', NULL), ('ovh3', 300, 0, 'ovh-test', '2031-05-11', 'مشروع أ'), ('ovh3', 100, 0, 'ovh-test', '2031-05-12', 'مشروع ب')");

            var form = new frmInsertPrjOutlay();
            form.Show();
            Application.DoEvents();
            form.txtAccID.Text = "ovh1";
            ((TextBox)typeof(frmInsertPrjOutlay).GetField("txtAccID1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "ovh2";
            form.DtpSpFrom.Value = new DateTime(2031, 5, 1);
            form.DtpSpTo.Value = new DateTime(2031, 5, 31);
            ((Button)typeof(frmInsertPrjOutlay).GetField("btnViewEntry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
            Application.DoEvents();

            Assert.NotNull(entry);
            // Worked: the projects' costs are 300 and 100 of 400, so they take 1000 x 300/400 =
            // 750 and 1000 x 100/400 = 250; column 7 holds the project, column 0 the amount.
            Assert.Equal(750m, entry.Rows.Cast<DataRow>().Where(r => r[7].ToString() == "مشروع أ").Sum(r => Convert.ToDecimal(r[0])));
            Assert.Equal(250m, entry.Rows.Cast<DataRow>().Where(r => r[7].ToString() == "مشروع ب").Sum(r => Convert.ToDecimal(r[0])));
            // The ovh1 rows' column 1 sums to the whole 1000.
            Assert.Equal(1000m, entry.Rows.Cast<DataRow>().Where(r => r[2].ToString() == "ovh1").Sum(r => Convert.ToDecimal(r[1])));
            form.Close();
        }

        // The book button beside its label is in front of the panel that spans the form.
        [Fact]
        public void TheBookButtonIsNotHiddenBehindThePanel()
        {
            var form = new frmInsertPrjOutlay();
            form.Show();
            Application.DoEvents();
            var book = form.txtBookNo;
            // GetChildAtPoint returns the form's topmost direct child at the box's centre, so
            // Assert.Same fails if the panel lies over it.
            Assert.Same(book, form.GetChildAtPoint(new System.Drawing.Point(book.Left + book.Width / 2, book.Top + book.Height / 2)));
            form.Close();
        }
    }
}
