// General documents (document management): the card form frmAddGenDoc adds, browses and edits
// through BL.Docs and the PostgreSQL functions of db/55-sync-gendocs.sql.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PLDOC;
using Xunit;

namespace ALTENIX.Tests
{
    public class GenDocTests
    {
        static void Click(Form f, string button) { ((Button)f.Controls[button]).PerformClick(); }

        [Fact]
        public void GeneralDocumentIsSavedFoundAgainAndEdited()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var f = new frmAddGenDoc();
            f.Show();
            try
            {
                Click(f, "btnNew");
                f.txtDocName.Text = "عقد الايجار " + tag;
                f.txtRemarks.Text = "المستودع الرئيسي";
                Click(f, "btnSave");
                Click(f, "btnNew");
                f.txtDocName.Text = "رخصة المهن " + tag;
                Click(f, "btnSave");
                Assert.Equal("رخصة المهن " + tag, f.txtDocName.Text);

                // Moving back shows the first one again, with its remarks.
                f.btnBack.PerformClick();
                Assert.Equal("عقد الايجار " + tag, f.txtDocName.Text);
                Assert.Equal("المستودع الرئيسي", f.txtRemarks.Text);

                f.btnEdit.PerformClick();
                f.txtDocName.Text = "عقد ايجار " + tag;
                Click(f, "btnSave");
                Assert.Equal("عقد ايجار " + tag, f.txtDocName.Text);

                // The name is taken among the general documents only, and not by the row itself.
                var doc = new Docs();
                Assert.Equal(1, doc.chek_name_add("عقد ايجار " + tag, false).Rows.Count);
                Assert.Equal(0, doc.chek_name_add("عقد ايجار " + tag, true).Rows.Count);
                Assert.Equal(0, doc.chek_name_update("عقد ايجار " + tag, f.txtDocID.Text, false).Rows.Count);
                Assert.Equal(f.txtPosition.Text, doc.search_name_by_name("عقد ايجار " + tag, "false").Rows[0][1].ToString());
            }
            finally
            {
                f.Close();
            }
        }
    }
}
