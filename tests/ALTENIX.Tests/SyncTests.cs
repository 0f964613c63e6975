// Branch / head-office synchronisation: the settings saved from frmAltenixSyncSetup's settings page
// (frmSyncSet1) are read back by AltenixSyncCls and drive the main window's automatic sync timer.
// Needs scripts/db-up.sh first and an X display.
using ALTENIX.PL;
using ALTENIX.PL.AltenixSync;
using Xunit;

namespace ALTENIX.Tests
{
    public class SyncTests
    {
        [Fact]
        public void SyncSettingsAreSavedReadBackAndStartTheTimer()
        {
            // The setup window and its settings page come from static getters, so both tests and
            // every call here work on the same two instances.
            var setup = frmAltenixSyncSetup.getAltenixSyncSetup;
            setup.LoadSettings();
            var s = frmSyncSet1.getSyncSet1;
            s.rdbMain.Checked = true;
            s.txtMainLic.Text = "1207";
            s.txtCenterDB.Text = "altenix_center";
            s.chkReadFromBrunch.Checked = true;
            s.txtCenterTime.Text = "15";
            s.chkBrunchToCenter.Checked = false;
            s.txtBrunchTime.Text = "";
            // Only grid row 1 (the second row) is written, and the same index is read back from
            // getAltenixSyncBrunchLicNo below.
            s.dataGridView1.Rows[1].Cells["LicNo"].Value = "3301";
            s.dataGridView1.Rows[1].Cells["BrunchName"].Value = "فرع الزرقاء";
            s.dataGridView1.Rows[1].Cells["IsActive"].Value = true;
            setup.Save();

            // The stored setup is read by position, as the asserts pair it with the fields set
            // above: 0 is the main-mode flag, 1 the licence, 5 the centre time and 6 the centre
            // database.
            var row = new AltenixSyncCls().getAltenixSyncSetup().Rows[0];
            Assert.Equal("True", row[0].ToString());
            Assert.Equal("1207", row[1].ToString());
            Assert.Equal("15", row[5].ToString());
            Assert.Equal("altenix_center", row[6].ToString());
            var branch = new AltenixSyncCls().getAltenixSyncBrunchLicNo().Rows[1];
            Assert.Equal("3301", branch[0].ToString());
            Assert.Equal("فرع الزرقاء", branch[1].ToString());
            // Saving in main mode with a centre time of 15 puts the main window in centre mode and
            // turns its sync timer on.
            Assert.True(frmMain.get_main.IsCenterMode);
            Assert.True(frmMain.get_main.SynTimer.Enabled);

            // Reading from the branches with no time set leaves the timer off.
            s.txtCenterTime.Text = "";
            // Only the time is cleared, with reading from the branches still checked, and the save
            // then turns the timer off.
            setup.Save();
            Assert.False(frmMain.get_main.SynTimer.Enabled);
            // Reloading must still show the branch row saved earlier, so the second Save kept the
            // grid.
            setup.LoadSettings();
            Assert.Equal("3301", s.dataGridView1.Rows[1].Cells["LicNo"].Value.ToString());
        }

        [Fact]
        public void SyncWindowOpensAgainAfterItIsClosed()
        {
            // The second round shows the window that the getter returns after the first Close, and
            // each round checks that the settings page is not disposed.
            for (int i = 0; i < 2; i++)
            {
                var setup = frmAltenixSyncSetup.getAltenixSyncSetup;
                setup.MdiParent = frmMain.get_main;
                setup.Show();
                Assert.False(frmSyncSet1.getSyncSet1.IsDisposed);
                setup.Save();
                setup.Close();
            }
        }
    }
}
