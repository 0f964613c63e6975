// The account search (frmAccNameSearch) as it looks an account up while the user types: the
// program's records.Search_acc_name_table with the search options of its third tab, through the
// SQL Server stand-in and PostgreSQL; its New adds an account through the new-account wizard in a
// company never set up as a branch. Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Account;
using ALTENIX.Properties;
using Xunit;

namespace ALTENIX.Tests
{
    public class AccountSearchTests
    {
        [Fact]
        public void SearchFindsAnAccountByPartsOfItsNameOnlyInTheChosenFields()
        {
            string id = "77" + new Random().Next(100000, 999999);
            using (var con = new SqlConnection("Server=" + Settings.Default.server + ";Database=" + Settings.Default.DB +
                ";User Id=" + Settings.Default.DbUser + ";Password=" + Settings.Default.DbPassword))
            using (var cmd = new SqlCommand("INSERT INTO AccountTree_tb (AccID, AccName, Type, Tel) VALUES (@id, @name, 'حساب تفصيلي', '+962-5')", con))
            {
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@name", "شركة النور للتجارة " + id);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            records acc = new records();
            Func<DataTable, bool> found = t => t.Rows.Cast<DataRow>().Any(r => r[0].ToString() == id);

            // Name or code (the default option): two parts of the name, in another order.
            Assert.True(found(acc.Search_acc_name_table("للتج النور", false, false, false, true, false, false)));
            // Code only: the name no longer matches, part of the code does.
            Assert.False(found(acc.Search_acc_name_table("النور", true, false, false, false, false, false)));
            Assert.True(found(acc.Search_acc_name_table(id.Substring(0, 5), true, false, false, false, false, false)));
            // The phone is searched only when ticked.
            Assert.False(found(acc.Search_acc_name_table("962-5", false, true, false, false, false, false)));
            Assert.True(found(acc.Search_acc_name_table("962-5", false, true, true, false, false, false)));
        }

        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void TheWizardsNextCodeFollowsTheHighestCodeUnderTheParentByItsValue()
        {
            // Under the parent, 00k1 (longer) and k2 (higher): the wizard adds one to k2.
            string k = new Random().Next(100000, 999999).ToString(), parent = "nc" + k;
            Sql($"INSERT INTO AccountTree_tb (AccID, AccName, Type, AccRoot) VALUES ('00{k}1', 'أ', 'حساب تفصيلي', '{parent}'), ('{k}2', 'ب', 'حساب تفصيلي', '{parent}')");
            try { Assert.Equal(k + "2", new records().check_Parent1(parent).Rows[0][0].ToString()); }
            finally { Sql($"DELETE FROM AccountTree_tb WHERE AccRoot = '{parent}'"); }
        }

        [Fact]
        public void NewInThePickerAddsAnAccountInACompanyNeverSetUpAsABranch()
        {
            Settings.Default.User = "admin";
            string parent = "as" + new Random().Next(100000, 999999), name = "حساب جديد " + parent;
            Sql($"INSERT INTO AccountTree_tb (AccID, AccName, Type) VALUES ('{parent}', 'حسابات الاختبار', 'حساب عام رئيسي')");
            Sql("UPDATE AltenixSyncSetup SET SyncType = DEFAULT");
            frmMain.get_main.IsCenterMode = false;
            frmMain.get_main.Call_LoginDB();   // as at login
            // The wizard given the parent, then the new account's name; the messages closed.
            var said = new System.Collections.Generic.List<string>();
            var moved = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmOK ok) { said.Add(ok.lblText.Text); ok.BeginInvoke((MethodInvoker)ok.Close); }
                    else if (f.Modal && f is ALTENIX.PL.AddNewAcc.frmParent w && w.Visible)
                    {
                        var next = (Button)typeof(ALTENIX.PL.AddNewAcc.frmParent).GetField("btnNext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
                        if (w.top == 0 && ALTENIX.PL.AddNewAcc.frm1.get_wizard.txtAcc.Text != parent)
                        {
                            ALTENIX.PL.AddNewAcc.frm1.get_wizard.txtAcc.Text = parent;
                            next.PerformClick();
                        }
                        else if (w.top == 2 && ALTENIX.PL.AddNewAcc.frm2.get_wizard.txtAccName.Text == "")
                        {
                            var page = ALTENIX.PL.AddNewAcc.frm2.get_wizard;
                            page.txtAccName.Text = name;
                            // Return moves on from the name to the type, and from the last field back to the code (the
                            // code and name checks are left out: they would come back after the account is added, see CardTests;
                            // leaving the code clears this test's code, which is not a number).
                            page.txtID.CausesValidation = page.txtAccName.CausesValidation = false;
                            string code = page.txtID.Text;
                            try
                            {
                                foreach (Control from in new Control[] { page.txtAccName, page.ChkGotoEdit })
                                {
                                    page.ActiveControl = from;
                                    typeof(ALTENIX.PL.AddNewAcc.frm2).GetMethod("frm2_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                                        .Invoke(page, new object[] { page, new KeyEventArgs(Keys.Return) });
                                    moved.Add(page.ActiveControl?.Name);
                                }
                            }
                            finally { page.txtID.Text = code; next.PerformClick(); }
                        }
                    }
            };
            var picker = new frmAccNameSearch();
            try
            {
                timer.Start();
                picker.Show();
                Application.DoEvents();
                picker.btnNew.PerformClick();
                Assert.Equal(parent + "001", Sql($"SELECT AccID FROM AccountTree_tb WHERE AccName = '{name}' AND AccRoot = '{parent}'"));
                Assert.Empty(said);
                Assert.Equal(new[] { "cmbAccType", "txtID" }, moved);
            }
            finally
            {
                timer.Stop();
                picker.Close();
            }
        }
    }
}
