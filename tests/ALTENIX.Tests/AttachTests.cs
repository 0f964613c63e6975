// Attachments of a voucher: a file added through the add-attachment dialog is kept in the sharing
// folder and listed again by the voucher's attachment list; a company without a sharing folder gets one
// at login, where attachments are added and listed; in network mode, Return on a listed attachment
// opens a fresh download of it; the group print of attachments
// (frmPrintAttachGroup, from its menu item) collecting the attachments of the vouchers of a range.
// Needs scripts/db-up.sh and an X display.
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.Properties;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Drives the attachment forms without a person at the keyboard. Private fields are set and
    /// protected handlers are invoked by reflection, and modal message boxes are closed by a 100 ms
    /// Windows Forms timer, which ticks only while a modal loop or DoEvents pumps messages on this
    /// thread. Every test changes the process-wide Settings.Default and database rows, then puts
    /// them back in its finally block, so tests that share the process see the original values. Sql
    /// runs one statement on its own connection, and Get reads a form's field by name.
    /// </summary>
    public class AttachTests
    {
        /// <summary>
        /// Stores a generated 20x10 picture as an attachment, lists it again, and checks that the
        /// kept copy decodes as JPEG even though its listed name still ends in ".png".
        /// </summary>
        [Fact]
        public void FileAttachedToVoucherIsStoredAndListedAgain()
        {
            // A fresh folder for each run keeps stored copies apart and lets the finally block
            // remove everything with one recursive delete.
            string folder = Path.Combine(Path.GetTempPath(), "altenix-share-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Settings.Default is shared by every test in the process, so the old value is kept
            // for the finally block.
            string old = Settings.Default.SharingFolder;
            // The random eight-character suffix keeps this voucher's attachment rows apart from
            // those of earlier runs.
            string doc = "ENT-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The program's message boxes are answered as they come up.
            var ok = new Timer { Interval = 100 };
            var said = new System.Collections.Generic.List<string>();
            // The text is recorded before the box is closed so that a failed assertion can show
            // every message the program raised.
            ok.Tick += (s, e) => { if (frmOK.frm != null && frmOK.frm.Visible) { said.Add(frmOK.frm.lblText.Text); frmOK.frm.Close(); } };
            try
            {
                // Set inside the try so that the finally block restores it even if a later step
                // throws.
                Settings.Default.SharingFolder = folder;
                // A photographed page: kept as a JPEG in the sharing folder.
                string scan = Path.Combine(Path.GetTempPath(), doc + ".png");
                // A new Bitmap has no file format of its own, so Save without one writes PNG. The
                // later assertion therefore proves that the stored copy was converted.
                using (var bmp = new Bitmap(20, 10)) bmp.Save(scan);

                var add = new frmAddAttachToVoucher { Doc = doc, Voucher = "Ent", VoucherID = "7" };
                // As the file dialog leaves it: the chosen files.
                typeof(frmAddAttachToVoucher).GetField("result", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(add, new[] { scan });
                // Started before Show so that a message raised while the form opens or while the
                // file is added is already answered.
                ok.Start();
                add.Show();
                add.call_Add_attach();
                // The joined message texts serve as the failure text, so a refused attachment
                // shows the program's reason.
                Assert.True(add.AttAppend, string.Join("|", said));

                var list = new frmGetAttachVoucher { doc = doc };
                // As its Load does once the sharing folder checks pass.
                IntPtr handle = list.Handle;
                // Reading Handle on the line above creates the window, so the list view exists for
                // call_load to fill without the form being shown.
                list.call_load();
                // Single fails on zero or several items, so exactly one attachment must be listed
                // for this doc.
                string stored = list.listView1.Items.Cast<ListViewItem>().Single().Text;
                list.Close();
                // Only the ending is fixed, because the program builds the rest of the stored
                // name. Here that name still ends with the original extension after a closing
                // parenthesis.
                Assert.EndsWith(").png", stored);
                // Kept under the name the program gives it in the sharing folder.
                using (var kept = File.OpenRead(folder + @"\" + stored))
                using (var picture = Image.FromStream(kept))
                    Assert.Equal(ImageFormat.Jpeg.Guid, picture.RawFormat.Guid);
                File.Delete(scan);
            }
            finally
            {
                // Stopped first so that no tick closes a form after the test has ended.
                ok.Stop();
                Settings.Default.SharingFolder = old;
                // The recursive delete also removes the stored copy, which lies inside this
                // folder.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Clears the sharing folder both in the settings and in Owner_tb, then logs in. The login
        /// must create a folder and write its path to both places, and an attachment must then be
        /// added to and listed from that folder.
        /// </summary>
        [Fact]
        public void ACompanyWithoutASharingFolderGetsOneAtLogin()
        {
            string old = Settings.Default.SharingFolder;
            // Only the first owner row's value is kept. The finally block writes it back to every
            // row, matching the update below, which clears every row.
            object oldRow = Sql("SELECT SharingFolder FROM Owner_tb ORDER BY ID LIMIT 1");
            string doc = "ENT-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var ok = new Timer { Interval = 100 };
            var said = new System.Collections.Generic.List<string>();
            ok.Tick += (s, e) => { if (frmOK.frm != null && frmOK.frm.Visible) { said.Add(frmOK.frm.lblText.Text); frmOK.frm.Close(); } };
            try
            {
                // The login runs as this user.
                Settings.Default.User = "admin";
                Settings.Default.SharingFolder = "";
                Sql("UPDATE Owner_tb SET SharingFolder = ''");
                frmMain.get_main.Call_LoginDB();
                string folder = Settings.Default.SharingFolder;
                // The path is the failure text, so a wrong or empty folder is shown.
                Assert.True(Directory.Exists(folder), folder);
                // The setting and the table must name the same folder.
                Assert.Equal(folder, Sql("SELECT SharingFolder FROM Owner_tb ORDER BY ID LIMIT 1"));

                string file = Path.Combine(Path.GetTempPath(), doc + ".txt");
                File.WriteAllText(file, "");
                var add = new frmAddAttachToVoucher { Doc = doc, Voucher = "Ent", VoucherID = "8" };
                typeof(frmAddAttachToVoucher).GetField("result", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(add, new[] { file });
                ok.Start();
                add.Show();
                add.call_Add_attach();
                // Closed here, unlike in the first test, so that only the list is open when it is
                // shown.
                add.Close();
                File.Delete(file);
                // The list checks the sharing folder as it opens, then lists the file kept there.
                var list = new frmGetAttachVoucher { doc = doc };
                list.Show();
                string stored = list.listView1.Items.Cast<ListViewItem>().Single().Text;
                list.Close();
                // The collected message texts explain a missing file.
                Assert.True(File.Exists(folder + @"\" + stored), string.Join("|", said));
            }
            finally
            {
                ok.Stop();
                Settings.Default.SharingFolder = old;
                Sql($"UPDATE Owner_tb SET SharingFolder = '{oldRow}'");
            }
        }

        /// <summary>
        /// Sets network mode and puts the attachment's bytes ("new") in AttachFile_tb and an older
        /// local copy in SharingOverNet, then presses Return on the listed attachment. The local
        /// file must then read exactly "new". A download written over the 24-character old copy
        /// without truncating it would leave "newolder and longer copy".
        /// </summary>
        [Fact]
        public void ReturnInNetworkModeOpensAFreshDownloadOverAnOlderCopy()
        {
            string local = Path.Combine(Path.GetTempPath(), "altenix-net-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(local);
            string doc = "ENT-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string name = doc + ".txt";
            string oldFolder = Settings.Default.SharingFolder, oldNet = Settings.Default.SharingOverNet;
            // All three network settings are kept for the finally block.
            bool oldActive = Settings.Default.ActiveNetShare;
            // The message that the downloaded copy can't be opened (nothing opens files here) is closed.
            var ok = new Timer { Interval = 100 };
            // Unlike the other tests' handlers, this one only closes the box and records nothing.
            ok.Tick += (s, e) => { if (frmOK.frm != null && frmOK.frm.Visible) frmOK.frm.Close(); };
            try
            {
                Settings.Default.ActiveNetShare = true;
                // The AttachFile_tb row below is keyed as this folder, a backslash and the file
                // name, so the two must match.
                Settings.Default.SharingFolder = "server-share";
                Settings.Default.SharingOverNet = local;
                // The ID is given explicitly as the highest ID plus one; coalesce makes it 1 on an
                // empty table.
                Sql($"INSERT INTO Attach_tb(Doc, AttachName, ID) VALUES ('{doc}', '{name}', (SELECT coalesce(max(ID), 0) + 1 FROM Attach_tb))");
                // In this non-verbatim string "\\" is a single backslash, so the key is
                // server-share\ followed by the name, and the content is the three bytes of "new".
                Sql($"INSERT INTO AttachFile_tb VALUES ('server-share\\{name}', 'new'::bytea)");
                // A copy downloaded earlier, when the file was longer.
                File.WriteAllText(local + @"\" + name, "an older and longer copy");
                ok.Start();
                var list = new frmGetAttachVoucher { doc = doc };
                list.Show();
                // Return acts on the selected item, so the only listed attachment is selected
                // first.
                list.listView1.Items[0].Selected = true;
                // OnKeyDown is protected, so it is invoked through reflection on Control. It
                // raises the form's KeyDown event as a Return key press would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new KeyEventArgs(Keys.Return) });
                list.Close();
                Assert.Equal("new", File.ReadAllText(local + @"\" + name));
            }
            finally
            {
                ok.Stop();
                Settings.Default.ActiveNetShare = oldActive;
                Settings.Default.SharingFolder = oldFolder;
                Settings.Default.SharingOverNet = oldNet;
                // Both inserted rows are removed by doc and by path so that reruns start clean.
                Sql($"DELETE FROM Attach_tb WHERE Doc = '{doc}'");
                Sql($"DELETE FROM AttachFile_tb WHERE Path = 'server-share\\{name}'");
                Directory.Delete(local, true);
            }
        }

        /// <summary>
        /// Each call opens a new DataAccessLayer connection and closes it even when the command
        /// throws. ExecuteScalar returns the first cell of the first row, and null for UPDATE,
        /// INSERT or DELETE. The statements use PostgreSQL syntax such as LIMIT, ::bytea and ON
        /// CONFLICT.
        /// </summary>
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        /// <summary>
        /// Gives journal vouchers 1 to 3 of a random book some attachments, prints vouchers 1 to 2
        /// through frmPrintAttachGroup, and checks that only voucher 2's two attachments were
        /// collected.
        /// </summary>
        [Fact]
        public void GroupPrintCollectsTheAttachmentsOfTheVouchersInTheRange()
        {
            Settings.Default.User = "admin";
            string folder = Path.Combine(Path.GetTempPath(), "altenix-share-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string old = Settings.Default.SharingFolder;
            // A random book between 100000 and 999999 keeps this run's vouchers apart from others.
            // The doc names are GRP-book-1 to GRP-book-3.
            int book = new Random().Next(100000, 999999);
            string doc = "GRP-" + book;
            // Journal vouchers 1-3 of a book: 1 without attachments, 2 with two, 3 (past the range) with one.
            Sql($"INSERT INTO Ent_tb(Doc, BookNo, VoucherNo) VALUES ('{doc}-1', {book}, 1), ('{doc}-2', {book}, 2), ('{doc}-3', {book}, 3)");
            // The highest ID is read once for the whole statement, so the three rows get that ID
            // plus 1, 2 and 3; a highest ID of 40 gives 41, 42 and 43.
            Sql($"INSERT INTO Attach_tb(Doc, AttachName, ID) SELECT d, f, (SELECT coalesce(max(ID), 0) FROM Attach_tb) + n FROM " +
                $"(VALUES ('{doc}-2', '{doc}-2.jpg', 1), ('{doc}-2', '{doc}-2b.jpg', 2), ('{doc}-3', '{doc}-3.jpg', 3)) v(d, f, n)");
            // Empty files are enough, because the assertions look at names and paths, not at
            // pictures.
            foreach (string f in new[] { "-2", "-2b", "-3" }) File.WriteAllText(Path.Combine(folder, doc + f + ".jpg"), "");
            // The range dialog given the book and vouchers 1-2, the printer chosen, messages closed; a dialog still
            // open after 20 s closed.
            int ticks = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Counts the consecutive ticks during which some modal form is open and resets to
                // 0 when none is. Above 200 ticks, about 20 s, the last branch closes the dialog.
                ticks = Application.OpenForms.Cast<Form>().Any(f => f.Modal) ? ticks + 1 : 0;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmSelectRangeToPrintGroup r && r.txtBookNo.Text == "")
                    {
                        r.txtBookNo.Text = book.ToString(); r.txtFrom.Text = "1"; r.txtTo.Text = "2";
                        Get<Button>(r, "btnOk").PerformClick();
                    }
                    else if (f.Modal && f is frmSelectPrenter p) Get<Button>(p, "btnOK").PerformClick();
                    else if (f.Modal && (f is frmOK || ticks > 200)) f.BeginInvoke((MethodInvoker)f.Close);
            };
            try
            {
                Settings.Default.SharingFolder = folder;
                Sql("UPDATE FastReportRpt_tb SET IsUseFastReport = true");   // printed on this thread
                timer.Start();
                var main = frmMain.get_main;
                // The main window is shown so that the menu item can open its MDI child.
                main.Show();
                main.طباعةجماعيةللمرفقاتToolStripMenuItem.PerformClick();
                // Single fails unless exactly one print form was opened.
                var print = main.MdiChildren.OfType<frmPrintAttachGroup>().Single();
                Application.DoEvents();
                // Each click moves btnDoc to the next kind of document, and five clicks from the
                // start reach journal vouchers, as the next assertion checks.
                for (int i = 0; i < 5; i++) Get<Button>(print, "btnDoc").PerformClick();
                Assert.Equal("سند القيد", Get<Button>(print, "btnDoc").Text);
                // Opens the range dialog modally, and the timer fills and confirms it.
                Get<Button>(print, "btnSelectRange").PerformClick();
                // Printing goes through the printer dialog, which the timer confirms.
                Get<Button>(print, "btnOk").PerformClick();

                // What went to the printer last: voucher 2's two pictures, the first in the sharing folder.
                var collected = Get<System.Data.DataTable>(print, "dtAttach");
                // Voucher 1 has no attachments and voucher 3 lies past the range, so only voucher
                // 2's two names remain, in the order they were inserted.
                Assert.Equal(new[] { doc + "-2.jpg", doc + "-2b.jpg" }, collected.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
                // The path is the folder, a backslash and the name, joined as the program joins
                // them rather than with Path.Combine.
                Assert.Equal(folder + @"\" + doc + "-2.jpg", Get<DataGridView>(print, "dataGridView2").Rows[0].Cells[0].Value);
            }
            finally
            {
                timer.Stop();
                frmMain.get_main.Hide();   // later tests' forms don't open inside it
                Sql("UPDATE FastReportRpt_tb SET IsUseFastReport = false");
                // The LIKE pattern covers all three vouchers' rows.
                Sql($"DELETE FROM Attach_tb WHERE Doc LIKE '{doc}-%'");
                Sql($"DELETE FROM Ent_tb WHERE Doc LIKE '{doc}-%'");
                Settings.Default.SharingFolder = old;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// One voucher has three attachments, and the first one's file is missing. No message or
        /// stuck dialog may come up, and the printed grid must pair the remaining pictures two to a
        /// row.
        /// </summary>
        [Fact]
        public void GroupPrintOfTwoPicturesARowSkipsAMissingFileAndPrintsTheRest()
        {
            Settings.Default.User = "admin";
            string folder = Path.Combine(Path.GetTempPath(), "altenix-share-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string old = Settings.Default.SharingFolder;
            int book = new Random().Next(100000, 999999);
            string doc = "GRP-" + book;
            // Journal voucher 1 with three attachments (the two-pictures-a-row layout), the first one's file gone.
            Sql($"INSERT INTO Ent_tb(Doc, BookNo, VoucherNo) VALUES ('{doc}-1', {book}, 1)");
            // Uses the same ID scheme as the previous test: the highest ID plus 1, 2 and 3.
            Sql($"INSERT INTO Attach_tb(Doc, AttachName, ID) SELECT '{doc}-1', f, (SELECT coalesce(max(ID), 0) FROM Attach_tb) + n FROM " +
                $"(VALUES ('{doc}-a.jpg', 1), ('{doc}-b.jpg', 2), ('{doc}-c.jpg', 3)) v(f, n)");
            // Only b and c are written, so attachment a is missing on disk.
            foreach (string f in new[] { "-b", "-c" }) File.WriteAllText(Path.Combine(folder, doc + f + ".jpg"), "");
            // Collects the message texts and the names of dialogs closed after the time limit, so
            // the assertion on it shows what came up.
            var said = new System.Collections.Generic.List<string>();
            int ticks = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                ticks = Application.OpenForms.Cast<Form>().Any(f => f.Modal) ? ticks + 1 : 0;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmSelectRangeToPrintGroup r && r.txtBookNo.Text == "")
                    {
                        r.txtBookNo.Text = book.ToString(); r.txtFrom.Text = "1"; r.txtTo.Text = "1";
                        Get<Button>(r, "btnOk").PerformClick();
                    }
                    else if (f.Modal && f is frmSelectPrenter p) Get<Button>(p, "btnOK").PerformClick();
                    else if (f.Modal && f is frmOK ok) { said.Add(ok.lblText.Text); f.BeginInvoke((MethodInvoker)f.Close); }
                    else if (f.Modal && ticks > 200) { said.Add(f.GetType().Name); f.BeginInvoke((MethodInvoker)f.Close); }
            };
            try
            {
                Settings.Default.SharingFolder = folder;
                Sql("UPDATE FastReportRpt_tb SET IsUseFastReport = true");
                timer.Start();
                var main = frmMain.get_main;
                main.Show();
                main.طباعةجماعيةللمرفقاتToolStripMenuItem.PerformClick();
                var print = main.MdiChildren.OfType<frmPrintAttachGroup>().Single();
                Application.DoEvents();
                for (int i = 0; i < 5; i++) Get<Button>(print, "btnDoc").PerformClick();
                Get<Button>(print, "btnSelectRange").PerformClick();
                Get<Button>(print, "btnOk").PerformClick();

                // An empty list means the missing file raised no message and no dialog stayed
                // open.
                Assert.Empty(said);
                // One grid row a printed row: (blank, b), (c, blank).
                var grid = Get<DataGridView>(print, "dataGridView2");
                // Three names laid out two to a row give two rows, the first with a blank where a
                // belongs and b, the second with c and a blank.
                Assert.Equal(2, grid.Rows.Count);
                // Cell 0 of the second row is c's full path.
                Assert.Equal(folder + @"\" + doc + "-c.jpg", grid.Rows[1].Cells[0].Value);
            }
            finally
            {
                timer.Stop();
                frmMain.get_main.Hide();
                Sql("UPDATE FastReportRpt_tb SET IsUseFastReport = false");
                Sql($"DELETE FROM Attach_tb WHERE Doc LIKE '{doc}-%'");
                Sql($"DELETE FROM Ent_tb WHERE Doc LIKE '{doc}-%'");
                Settings.Default.SharingFolder = old;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Reads a public or non-public instance field by name, such as a form's designer controls.
        /// An unknown name makes GetField return null, and GetValue then throws
        /// NullReferenceException; a field of another type throws InvalidCastException.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    }
}
