// Attachments of a voucher: a file added through the add-attachment dialog is kept in the sharing
// folder and listed again by the voucher's attachment list. Needs scripts/db-up.sh and an X display.
using System;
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
    public class AttachTests
    {
        [Fact]
        public void FileAttachedToVoucherIsStoredAndListedAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), "altenix-share-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string old = Settings.Default.SharingFolder;
            string doc = "ENT-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The program's message boxes are answered as they come up.
            var ok = new Timer { Interval = 100 };
            var said = new System.Collections.Generic.List<string>();
            ok.Tick += (s, e) => { if (frmOK.frm != null && frmOK.frm.Visible) { said.Add(frmOK.frm.lblText.Text); frmOK.frm.Close(); } };
            try
            {
                Settings.Default.SharingFolder = folder;
                // A photographed page: kept as a JPEG in the sharing folder.
                string scan = Path.Combine(Path.GetTempPath(), doc + ".png");
                using (var bmp = new Bitmap(20, 10)) bmp.Save(scan);

                var add = new frmAddAttachToVoucher { Doc = doc, Voucher = "Ent", VoucherID = "7" };
                // As the file dialog leaves it: the chosen files.
                typeof(frmAddAttachToVoucher).GetField("result", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(add, new[] { scan });
                ok.Start();
                add.Show();
                add.call_Add_attach();
                Assert.True(add.AttAppend, string.Join("|", said));

                var list = new frmGetAttachVoucher { doc = doc };
                // As its Load does once the sharing folder checks pass.
                IntPtr handle = list.Handle;
                list.call_load();
                string stored = list.listView1.Items.Cast<ListViewItem>().Single().Text;
                list.Close();
                Assert.EndsWith(").png", stored);
                // Kept under the name the program gives it in the sharing folder.
                using (var kept = File.OpenRead(folder + @"\" + stored))
                using (var picture = Image.FromStream(kept))
                    Assert.Equal(ImageFormat.Jpeg.Guid, picture.RawFormat.Guid);
                File.Delete(scan);
            }
            finally
            {
                ok.Stop();
                Settings.Default.SharingFolder = old;
                Directory.Delete(folder, true);
            }
        }
    }
}
