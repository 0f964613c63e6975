// General documents (document management): the card form frmAddGenDoc adds, browses, edits and deletes
// through BL.Docs and the PostgreSQL functions of db/55-sync-gendocs.sql.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PLDOC;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// No dialog is answered in the first test, so the save and browse actions must not show a
    /// modal message there.
    /// </summary>
    public class GenDocTests
    {
        /// <summary>
        /// Controls[name] searches only the form's direct children and returns null otherwise.
        /// PerformClick raises Click only when the button can be selected, so a hidden or disabled
        /// button does nothing here.
        /// </summary>
        static void Click(Form f, string button) { ((Button)f.Controls[button]).PerformClick(); }

        [Fact]
        public void GeneralDocumentIsSavedFoundAgainAndEdited()
        {
            // An 8-hex-digit tag makes the document names unique on each run.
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
                // After saving, the form shows the record just saved.
                Assert.Equal("رخصة المهن " + tag, f.txtDocName.Text);

                // Moving back shows the first one again, with its remarks.
                f.btnBack.PerformClick();
                // Going back from the second record shows the first with both its fields reloaded.
                Assert.Equal("عقد الايجار " + tag, f.txtDocName.Text);
                Assert.Equal("المستودع الرئيسي", f.txtRemarks.Text);

                f.btnEdit.PerformClick();
                f.txtDocName.Text = "عقد ايجار " + tag;
                // Saving after Edit updates the row in place, under the same ID.
                Click(f, "btnSave");
                Assert.Equal("عقد ايجار " + tag, f.txtDocName.Text);

                // The name is taken among the general documents only, and not by the row itself.
                var doc = new Docs();
                // The boolean picks which kind of document is searched. The same name is found
                // once among the general documents and not at all among the others.
                Assert.Equal(1, doc.chek_name_add("عقد ايجار " + tag, false).Rows.Count);
                Assert.Equal(0, doc.chek_name_add("عقد ايجار " + tag, true).Rows.Count);
                // An update check excludes the row's own ID, so renaming a document to its current
                // name is not refused.
                Assert.Equal(0, doc.chek_name_update("عقد ايجار " + tag, f.txtDocID.Text, false).Rows.Count);
                // The search takes the flag as the string "false". Column 1 of its row is the
                // position the form shows.
                Assert.Equal(f.txtPosition.Text, doc.search_name_by_name("عقد ايجار " + tag, "false").Rows[0][1].ToString());
            }
            finally
            {
                f.Close();
            }
        }

        [Fact]
        public void EscapeOnADeleteConfirmationKeepsTheDocumentAfterAnEarlierConfirmedDelete()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var f = new frmAddGenDoc();
            f.Show();
            // The answer variable is read on each tick, so the test switches the dialog's reply
            // between the two deletes.
            string answer = "";
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Only a visible two-button dialog is answered. Between deletes, nothing is done.
                var t = Application.OpenForms.OfType<frmTowBtn>().FirstOrDefault(x => x.Visible);
                if (t == null) return;
                // The escape branch calls the protected OnKeyDown through reflection, as if the
                // key had been pressed on the dialog itself.
                if (answer == "ok") t.btnOK.PerformClick();
                else typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { new KeyEventArgs(Keys.Escape) });
            };
            timer.Start();
            try
            {
                Click(f, "btnNew");
                f.txtDocName.Text = "سجل تجاري " + tag;
                Click(f, "btnSave");
                Click(f, "btnNew");
                f.txtDocName.Text = "شهادة المنشأ " + tag;
                Click(f, "btnSave");

                // The second is deleted with OK; the first, shown next, is kept with Escape.
                answer = "ok";
                Click(f, "btnDelete");
                // After a confirmed delete, the form moves to the remaining earlier record.
                Assert.Equal("سجل تجاري " + tag, f.txtDocName.Text);
                answer = "escape";
                Click(f, "btnDelete");
                // Exactly one row with the first name remains, so the escaped delete removed
                // nothing.
                Assert.Equal(1, new Docs().chek_name_add("سجل تجاري " + tag, false).Rows.Count);
            }
            finally
            {
                // The timer is stopped before closing the form, so no later dialog gets an answer.
                timer.Stop();
                f.Close();
                var doc = new Docs();
                // Cleanup deletes every row with the name by the ID in column 0, so a failed run
                // leaves no duplicates for the next one.
                foreach (System.Data.DataRow r in doc.chek_name_add("سجل تجاري " + tag, false).Rows) doc.delete_name(r[0].ToString());
            }
        }
    }
}
