// The main window's menu follows the logged-in user's row of get_menu_permmesions: a user without a
// row gets the empty one (nothing allowed), the seeded administrator gets everything; the current users
// panel (administrator's menu) lists who is signed in; its what's-new window opens and paints its list.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Linq;
using ALTENIX.PL;
using ALTENIX.Properties;
using Xunit;

// The program keeps one main window and one set of settings: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALTENIX.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MenuItemsAreEnabledFromTheUsersRights()
        {
            string user = Settings.Default.User;
            try
            {
                Settings.Default.User = "clerk" + Guid.NewGuid().ToString("N").Substring(0, 8);
                frmMain.get_main.Call_LoginDB();
                Assert.False(frmMain.get_main.سندالقيدToolStripMenuItem.Enabled);
                Assert.False(frmMain.get_main.Acc.Enabled);

                Settings.Default.User = "admin";
                frmMain.get_main.Call_LoginDB();
                Assert.True(frmMain.get_main.سندالقيدToolStripMenuItem.Enabled);
                Assert.True(frmMain.get_main.Acc.Enabled);
            }
            finally
            {
                Settings.Default.User = user;
            }
        }

        [Fact]
        public void TheCurrentUsersPanelListsTheUsersSignedInToThisDatabase()
        {
            string user = Settings.Default.User;
            try
            {
                Settings.Default.User = "admin";
                frmMain.get_main.Call_LoginDB();   // signs admin in on this machine
                var admin = (System.Windows.Forms.ToolStripMenuItem)typeof(frmMain)
                    .GetField("Admin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frmMain.get_main);
                admin.DropDownItems.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Text == "المستخدمون الحاليون").PerformClick();
                var panel = frmCurrentUser.get_User;
                Assert.Contains("admin - " + Environment.MachineName, panel.listView1.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
                Assert.Equal(panel.listView1.Items.Count.ToString(), panel.lblUserCount.Text);
                panel.Close();
            }
            finally
            {
                Settings.Default.User = user;
            }
        }

        [Fact]
        public void WhatsNewOpensFromTheAdministratorsMenuAndPaintsItsList()
        {
            var admin = (System.Windows.Forms.ToolStripMenuItem)typeof(frmMain)
                .GetField("Admin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frmMain.get_main);
            frmMain.get_main.Show();
            admin.DropDownItems.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Text == "ما الجديد في البرنامج").PerformClick();
            var news = System.Windows.Forms.Application.OpenForms.OfType<frmALTENIXEvelution>().Single();
            var list = (System.Windows.Forms.DataGridView)news.Controls.Find("dataGridView1", true).Single();
            using (var bmp = new System.Drawing.Bitmap(list.Width, list.Height))
                list.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, list.Width, list.Height));   // its headers, the top-left corner among them
            Assert.True(list.RowCount > 1);
            news.Close();
            frmMain.get_main.Hide();   // later tests' forms don't open inside it
        }
    }
}
