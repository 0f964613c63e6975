// Logging in: the program's own Gen.check_user through DataAccessLayer, the SQL Server stand-in and
// PostgreSQL, against the seeded administrator (admin / admin). Needs scripts/db-up.sh first.
using ALTENIX.BL;
using ALTENIX.Properties;
using Xunit;

namespace ALTENIX.Tests
{
    public class LoginTests
    {
        [Fact]
        public void CheckUserAcceptsTheRightPasswordAndRefusesAWrongOne()
        {
            Gen gen = new Gen();
            Assert.Equal(1, gen.check_user("admin", "admin").Rows.Count);
            Assert.Equal(0, gen.check_user("admin", "wrong").Rows.Count);
            Assert.Equal("1", gen.chech_admin_user("admin").Rows[0][2].ToString());
        }

        [Fact]
        public void LoginStillReachesTheDatabaseAfterTheSettingsAreSavedAndReloaded()
        {
            Settings.Default.Save();
            Settings.Default.Reload();
            Assert.Equal(1, new Gen().check_user("admin", "admin").Rows.Count);
        }
    }
}
