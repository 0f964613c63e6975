/*
 * Attaches files to a voucher in three ways: image or other files picked from disk, a single page
 * from a WIA scanner, or an existing attachment looked up by its number. The file and scanner
 * paths first check the configured sharing folders, with ActiveNetShare choosing between the local
 * SharingFolder and the over-net mode. Each new attachment gets a number from
 * GetAttach.get_attach_ID and is stored as a quality-30 JPEG where it decodes as an image; in net
 * mode its bytes are sent through Add_attach_over_net. add_attach_to_doc then registers it with
 * Doc, Voucher and VoucherID, which must be set before the form loads. AttAppend is cleared on
 * Shown and set after a successful attach, and scanner settings are loaded on Load and saved on
 * FormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Win32;


namespace ALTENIX.PL
{
    public partial  class frmAddAttachToVoucher : Form
    {
        private ReleaseMemory RM = new ReleaseMemory();
        private DonglePermmision don = new DonglePermmision();
        private Gen gen = new Gen();
        /// <summary>
        /// Cleared in the Shown handler and set true by each successful attach path; being public,
        /// it can still be read after the dialog has closed.
        /// </summary>
        public bool AttAppend = false ;
        public frmAddAttachToVoucher()
        {
            // Must run first, so that toolTip1 and every control exist before the tooltip setup
            // and the focus-colour wiring below.
            InitializeComponent();
            ALTENIX.BL.ToolTripText tip = new ALTENIX.BL.ToolTripText();
            tip.frm = this;
            tip.tip = toolTip1;
            tip.Apply_toolTip();
            // GetAll searches nested containers, so text boxes inside groupBox1, panel1 and
            // groupBox3 are found as well as direct children of the form.
            var cTextBox = GetAll(this, typeof(TextBox));
            var cCombo = GetAll(this, typeof(ComboBox));
            foreach (Control c in cTextBox)
            { if (c is TextBox) { ((TextBox)c).LostFocus += new EventHandler(txt_leave); ((TextBox)c).Enter += new EventHandler(txt_enter); } }
            foreach (Control x in cCombo)
            { if (x is ComboBox) { ((ComboBox)x).LostFocus += new EventHandler(cmb_leave); ((ComboBox)x).Enter += new EventHandler(cmb_enter); } }
        }

        /// <summary>
        /// Focus highlight shared by all text boxes; LostFocus sets white again whatever colour the
        /// box had before.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        { ((TextBox)sender).BackColor = Color.Yellow; }

        private void txt_leave(object sender, EventArgs e)
        { ((TextBox)sender).BackColor = Color.White; }

        private void cmb_enter(object sender, EventArgs e)
        { ((ComboBox)sender).BackColor = Color.Yellow; }

        private void cmb_leave(object sender, EventArgs e)
        { ((ComboBox)sender).BackColor = Color.White; }

        /// <summary>
        /// Recurses into every child and returns matches at any depth, deeper results before direct
        /// children. The filter compares the exact runtime type, so a subclass of TextBox would not
        /// match typeof(TextBox). For form → panel1 → groupBox1 → txtPageWith, the recursion from
        /// panel1 reaches groupBox1's children. The result is lazy and is walked when the
        /// constructor's foreach runs.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls).Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Shared instance used for the folder checks, new numbers and lookups; add_attach creates
        /// its own local GetAttach.
        /// </summary>
        GetAttach att = new GetAttach();
        /// <summary>
        /// Paths chosen in btnFromFile_Click; assigned before call_Add_attach starts the worker
        /// that reads them.
        /// </summary>
        string[] result;
        /// <summary>
        /// Doc, Voucher and VoucherID are passed to every add_attach_to_doc call, and Doc also
        /// appears in the title label built on Load, so they must be assigned before the form is
        /// shown.
        /// </summary>
        public string Doc;
        public string Voucher;
        public string VoucherID;

        private void btnFromFile_Click(object sender, EventArgs e)
        {
            // Feature calls from the main form stay blocked while this dialog works. They are
            // re-enabled once the dialog work or an error message is done.
            frmMain.get_main.AllowFeatureCall = false;
            // Without the net share, the folder to check depends on check_remote: when it returns
            // rows, the path in column 13 of get_owner's first row must exist; otherwise the
            // SharingFolder setting must exist.
            if (!Properties.Settings.Default.ActiveNetShare)
            {
                if (gen.check_remote().Rows.Count > 0)
                {
                    if (!Directory.Exists(gen.get_owner().Rows[0][13].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmMain.get_main.AllowFeatureCall = true;
                        return;
                    }
                }
                if (gen.check_remote().Rows.Count == 0)
                {
                    if (!Directory.Exists(Properties.Settings.Default.SharingFolder))
                    {
                        frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmMain.get_main.AllowFeatureCall = true;
                        return;
                    }
                }
            }

            // chkFolderOverNet is the left operand of &&, so it runs before ActiveNetShare is
            // tested, in local mode as well, and its result must have a first row.
            if (att.chkFolderOverNet(Properties.Settings.Default.SharingFolder).Rows[0][1].ToString() == "0" && Properties.Settings.Default.ActiveNetShare)
            {
                frmOK.get_Ok.lblText.Text = "مجلد المشاركة غير صالح على جهاز السيرفر يرجى الضبط على جهاز السيرفر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmMain.get_main.AllowFeatureCall = true;
            }
            else if (!Directory.Exists(Properties.Settings.Default.SharingOverNet) && Properties.Settings.Default.ActiveNetShare)
            {
                frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات المحلي عبر الانترنت غير صالح يرجى التحديد من اعدادات البرنامج";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmMain.get_main.AllowFeatureCall = true;
            }
            else
            {
                // Cancelling the picker attaches nothing; AllowFeatureCall is still restored
                // below.
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Multiselect = true;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    result = openFile.FileNames;
                    // Blocks until the loading dialog closes, so feature calls are only re-enabled
                    // after the whole batch is done.
                    call_Add_attach();
                }
                frmMain.get_main.AllowFeatureCall = true;
            }
        }

        /// <summary>
        /// Starts the worker and then shows the loading form modally; ShowDialog returns only when
        /// worker_Add_Attach closes it. Visible is set false first because ShowDialog cannot be
        /// called on a form that is already visible.
        /// </summary>
        public void call_Add_attach()
        {
            BackgroundWorker worker_get_Add_Attach = null;
            worker_get_Add_Attach = new BackgroundWorker();
            worker_get_Add_Attach.DoWork +=new DoWorkEventHandler(worker_Add_Attach);
            worker_get_Add_Attach.RunWorkerAsync();
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// The whole body is marshalled back with Invoke, so add_attach runs on the UI thread while
        /// the modal loading form's message loop is running. Closing the loading form afterwards
        /// lets call_Add_attach return; this form is then closed as well.
        /// </summary>
        public void worker_Add_Attach(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
                frmLoading1.get_loading.Update();
                add_attach(result);
                frmLoading1.get_loading.Close();
                Close();
            });
        }
        /// <summary>
        /// Processes the chosen files in order, each with its own attachment number, and reports
        /// progress on the loading form. lastID gathers the numbers shown in the final summary;
        /// counter_attach counts only files that were actually stored.
        /// </summary>
        private void add_attach(string[] result)
        {
            long length;

            double length_kb;
            double length_mb;
            int counter_attach = 0;
            string lastID ="";
            string Arch_name;
            string attach_id ="";
            GetAttach att = new GetAttach();
            // The maximum counts every chosen file, skipped ones included, so the bar stays short
            // of full when any file is over the size limit.
            frmLoading1.get_loading.progressBar1.Maximum = result.Length;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = result.Length.ToString();
            frmLoading1.get_loading.Update();

            foreach (string a in result)
            {
                try
                {
                    FileInfo f = new FileInfo(a);
                    length = f.Length;
                    length_kb = length / 1024d;
                    length_mb = length_kb / 1024;
                    // Size in MB is bytes / 1024 / 1024: 3,000,000 bytes gives about 2929.7 KB and
                    // 2.86 MB, which is over 2.5, so the file is reported and skipped without
                    // taking a number or counting.
                    if (length_mb > 2.5)
                    { frmOK.get_Ok.lblText.Text = "حجم الملف المسمى " + Path.GetFileName(a) + " تجاوز الحد المسموح به 2.5 ميغا بايت";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); continue; }

                     // A new number is fetched for every file that passes the size check, before
                     // anything is written.
                     attach_id = att.get_attach_ID().Rows[0][0].ToString();
                    // Name is a timestamp, the number in brackets and the original extension. In
                    // the format, "m" and "s" after "ss" add the minute and second again without
                    // padding, so at 14:05:09 with number 42 and ".png" the tail is
                    // "14050959(42).png".
                    Arch_name =DateTime.Now.ToString("yyyyMMddHHmmssms") +"("+ attach_id+")"+ Path.GetExtension(a);
                    // With numbers 15 and 16, lastID becomes "(15)(16)".
                    lastID = lastID +"("+ attach_id + ")";
                    counter_attach += 1;

                    // Local mode: files that GDI+ can decode are re-encoded as JPEG at quality 30
                    // but keep their original extension in Arch_name. Anything else makes the
                    // Bitmap constructor throw, and the raw file is copied instead.
                    if (!Properties.Settings.Default.ActiveNetShare)
                    {
                        try
                        {
                            Bitmap image = new Bitmap(a);
                            ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                            EncoderParameters myEncoderParameters = new EncoderParameters(1);
                            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 30L);
                            myEncoderParameters.Param[0] = myEncoderParameter;
                            // File.Create replaces any file that already has this name.
                            using (FileStream saved = File.Create(Properties.Settings.Default.SharingFolder + @"\" + Arch_name)) image.Save(saved, myImageCodecInfo, myEncoderParameters);
                        }
                        catch
                        {
                            // File.Copy throws if the target already exists; that goes to the
                            // outer catch, which ends the whole batch.
                            File.Copy(a, Properties.Settings.Default.SharingFolder + @"\" + Arch_name);
                        } 
                    }
                    // Net mode: the image is encoded into the scratch file, read back as bytes and
                    // sent with the SharingFolder name and Arch_name, so the shared copy is
                    // written by Add_attach_over_net.
                    if (Properties.Settings.Default.ActiveNetShare)
                    {
                        try
                        {
                            // ALTENIX.JPG is a fixed scratch file in SharingOverNet. It is
                            // deleted before and after each file, so it only ever holds the
                            // current image.
                            if (File.Exists(Properties.Settings.Default.SharingOverNet+@"\ALTENIX.JPG"))
                            {
                                File.Delete(Properties.Settings.Default.SharingOverNet + @"\ALTENIX.JPG");
                            }
                            Bitmap image = new Bitmap(a);
                            ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                            EncoderParameters myEncoderParameters = new EncoderParameters(1);
                            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 30L);
                            myEncoderParameters.Param[0] = myEncoderParameter;
                            image.Save(Properties.Settings.Default.SharingOverNet + @"\ALTENIX.JPG", myImageCodecInfo, myEncoderParameters);
                            // The whole file is read into a buffer sized to its length with a
                            // single Read call.
                            FileStream fs = new FileStream(Properties.Settings.Default.SharingOverNet + @"\ALTENIX.JPG", FileMode.Open, FileAccess.Read);
                            Byte[] fb = new Byte[fs.Length];
                            fs.Read(fb, 0, fb.Length);
                            att.Add_attach_over_net(fb, Properties.Settings.Default.SharingFolder, Arch_name);
                            fs.Close();
                            if (File.Exists(Properties.Settings.Default.SharingOverNet + @"\ALTENIX.JPG"))
                            {
                                File.Delete(Properties.Settings.Default.SharingOverNet + @"\ALTENIX.JPG");
                            }
                        }
                        catch 
                        {
                        // Non-image fallback: the original bytes are sent unchanged under the same
                        // Arch_name.
                        FileStream fs = new FileStream(a, FileMode.Open, FileAccess.Read);
                        Byte[] fb = new Byte[fs.Length];
                        fs.Read(fb, 0, fb.Length);
                        att.Add_attach_over_net(fb, Properties.Settings.Default.SharingFolder, Arch_name);
                        fs.Close();
                        }
                    }

                    // Both modes register the path as SharingFolder plus Arch_name, since that is
                    // where the stored copy ends up.
                    att.add_attach_to_doc(Doc, Properties.Settings.Default.SharingFolder + @"\" + Arch_name, Arch_name, attach_id, this.Voucher ,VoucherID);

                    // Progress follows stored files only, for example 2 of 3 when one file was
                    // skipped.
                    frmLoading1.get_loading.progressBar1.Value = counter_attach;
                    frmLoading1.get_loading.lblCounter.Text = counter_attach.ToString();
                    frmLoading1.get_loading.Update();
                    RM.FlushMemory();
                }
                catch
                { 
                    // Any failure stops the remaining files: the return skips the summary,
                    // AttAppend and this Close. Files attached earlier stay registered, and the
                    // worker still closes the form afterwards.
                    frmOK.get_Ok.lblText.Text = "تعذر ارفاق الملف " + Path.GetFileName(a) + "  قد يكون الملف قيد الفتح من مستخدم اخر أو حجم الملف كبير جداً";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); 
                return;
                }
            }
            // Summary with the stored count and the bracketed numbers gathered in lastID.
            frmOK.get_Ok.lblText.Text = "تم اضافة " + counter_attach.ToString() + " مرفق بالارقام \n" + lastID;
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace; frmOK.get_Ok.ShowDialog();
            // Set even when every file was skipped for size, since it does not depend on
            // counter_attach.
            this.AttAppend = true;
            // Only the last number is copied. If every file was skipped, attach_id is still empty,
            // and Clipboard.SetText throws on an empty string; the empty catch ignores that.
            try { Clipboard.SetText(attach_id.ToString()); } catch { }
            Close();

        }

        /// <summary>
        /// ImageConverter yields the image's bytes in its stored format.
        /// </summary>
        public static byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        private void frmAddAttachToVoucher_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form's KeyDown see Escape even while a child control has focus.
            this.KeyPreview = true;
            // Only "ar" and "en" set the title; any other language keeps the text from resources.
            if (Properties.Settings.Default.language == "ar") lblVoucher.Text = "اضافة مرفقات الى السند " + Doc;
            if (Properties.Settings.Default.language == "en") lblVoucher.Text = "Add attachments to the Voucher " + Doc;
            // Paper source index 0 means Feeder off and 1 means Feeder on; FormClosing maps it
            // back the same way.
            if (!Properties.Settings.Default.Feeder) cmbPaperSource.SelectedIndex = 0; else cmbPaperSource.SelectedIndex = 1;
            if (!Properties.Settings.Default.Color) rdbBlackWhit.Checked = true; else rdbColor.Checked = true;
            txtPageWith.Text = Properties.Settings.Default.PageWith;
            txtPageHigh.Text = Properties.Settings.Default.PageHigh;
            // DpiScan must parse as an integer from 75 to 200, the track bar's range; otherwise
            // Convert or the Value setter throws.
            trackBar1.Value = Convert.ToInt32(Properties.Settings.Default.DpiScan);
            lblDPI.Text = Properties.Settings.Default.DpiScan;
        }

        private void frmAddAttachToVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing this way still runs FormClosing, so the scanner settings are saved.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Same folder checks as btnFromFile_Click, then one page is scanned and stored under a new
        /// number.
        /// </summary>
        private void btnFromScanner_Click(object sender, EventArgs e)
        {
            frmMain.get_main.AllowFeatureCall = false;
            if (!Properties.Settings.Default.ActiveNetShare)
            {
                if (gen.check_remote().Rows.Count > 0)
                {
                    if (!Directory.Exists(gen.get_owner().Rows[0][13].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmMain.get_main.AllowFeatureCall = true;
                        return;
                    }
                }
                if (gen.check_remote().Rows.Count == 0)
                {
                    if (!Directory.Exists(Properties.Settings.Default.SharingFolder))
                    {
                        frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmMain.get_main.AllowFeatureCall = true;
                        return;
                    }
                }
            }

            if (att.chkFolderOverNet(Properties.Settings.Default.SharingFolder).Rows[0][1].ToString() == "0" && Properties.Settings.Default.ActiveNetShare)
            {
                frmOK.get_Ok.lblText.Text = "مجلد المشاركة غير صالح على جهاز السيرفر يرجى الضبط على جهاز السيرفر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmMain.get_main.AllowFeatureCall = true;
            }
            else if (!Directory.Exists(Properties.Settings.Default.SharingOverNet) && Properties.Settings.Default.ActiveNetShare)
            {
                frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات المحلي عبر الانترنت غير صالح يرجى التحديد من اعدادات البرنامج";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmMain.get_main.AllowFeatureCall = true;
            }
            else
            {

                // The wait cursor applies until the dialogs below take over.
                Cursor.Current = Cursors.WaitCursor;
                string attach_id;

                string Arch_name = "";
                WIA.CommonDialogClass dlg = new WIA.CommonDialogClass();
                attach_id = att.get_attach_ID().Rows[0][0].ToString();
                // Unlike file names, this timestamp has no trailing minute/second digits, and the
                // extension is always ".Jpeg".
                Arch_name = DateTime.Now.ToString("yyyyMMddHHmmss") + "(" + attach_id + ").Jpeg";

                try
                {
                    // With cancelError false, a cancelled selection yields no device. The next
                    // line then throws into the catch, which shows a message before the form
                    // closes.
                    WIA.Device device = dlg.ShowSelectDevice(WIA.WiaDeviceType.ScannerDeviceType, true, false);
                    // WIA item collections are 1-based, so index 1 is the first item.
                    WIA.Item item = device.Items[1];
                    // The page is acquired as PNG and then re-encoded below as a quality-30 JPEG.
                    WIA.ImageFile wiaImg = dlg.ShowAcquireImage(
                        WIA.WiaDeviceType.ScannerDeviceType,
                        WIA.WiaImageIntent.TextIntent,
                        WIA.WiaImageBias.MinimizeSize,
                        WIA.FormatID.wiaFormatPNG,
                        false, false, false);
                    Byte[] myHash = (Byte[])wiaImg.FileData.get_BinaryData();
                    // GDI+ needs the source stream to stay open for the Image's lifetime, so
                    // myStream is not disposed here.
                    MemoryStream myStream = new MemoryStream(myHash);
                    Image m_Image = Image.FromStream(myStream);
                    if (!Properties.Settings.Default.ActiveNetShare)
                    {
                        ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                        System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                        EncoderParameters myEncoderParameters = new EncoderParameters(1);
                        EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 30L);
                        myEncoderParameters.Param[0] = myEncoderParameter;
                        m_Image.Save(Properties.Settings.Default.SharingFolder + @"\" + Arch_name, myImageCodecInfo, myEncoderParameters);
                    }
                    // Net mode keeps the encoded file in SharingOverNet under Arch_name, reads it
                    // back and sends the bytes; no scratch file is used on this path.
                    if (Properties.Settings.Default.ActiveNetShare)
                    {
                        ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                        System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                        EncoderParameters myEncoderParameters = new EncoderParameters(1);
                        EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 30L);
                        myEncoderParameters.Param[0] = myEncoderParameter;
                        m_Image.Save(Properties.Settings.Default.SharingOverNet + @"\" + Arch_name, myImageCodecInfo, myEncoderParameters);
                        FileStream fs = new FileStream(Properties.Settings.Default.SharingOverNet + @"\" + Arch_name, FileMode.Open, FileAccess.Read);
                        Byte[] fb = new Byte[fs.Length];
                        fs.Read(fb, 0, fb.Length);
                        fs.Close();
                        att.Add_attach_over_net(fb, Properties.Settings.Default.SharingFolder, Arch_name);
                    }
                    att.add_attach_to_doc(Doc, Properties.Settings.Default.SharingFolder + @"\" + Arch_name, Arch_name, attach_id, this.Voucher , VoucherID);
                    frmOK.get_Ok.lblText.Text = "تم اضافة مرفق بالرقم(" + attach_id + ")";
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                    // A clipboard failure here lands in the catch below after the attachment has
                    // already been registered.
                    Clipboard.SetText(attach_id);
                    this.AttAppend = true;
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر ارفاق الملف";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                // Runs after success or failure, so every outcome of this branch re-enables
                // feature calls and closes the form.
                frmMain.get_main.AllowFeatureCall = true;
                Close();
            }
        }

        /// <summary>
        /// Walks the GDI+ codec list for the entry whose FormatID equals the format's Guid; returns
        /// null when there is none.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {

            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Bit flags tested against the document-handling-select property in HasMorePages.
        /// </summary>
        private class WIA_DPS_DOCUMENT_HANDLING_SELECT
        {
            public const uint FEEDER = 0x00000001;
            public const uint FLATBED = 0x00000002;
        }
        /// <summary>
        /// Property IDs built by adding offsets: WIA_DPA_FIRST = 1024 + 2 = 1026, WIA_DPC_FIRST =
        /// 1024 + 1026 = 2050, WIA_DPS_FIRST = 1024 + 2050 = 3074, so handling status is 3087 and
        /// handling select is 3088.
        /// </summary>
        private class WIA_PROPERTIES
        {
            public const uint WIA_RESERVED_FOR_NEW_PROPS = 1024;
            public const uint WIA_DIP_FIRST = 2;
            public const uint WIA_DPA_FIRST = WIA_RESERVED_FOR_NEW_PROPS + WIA_DIP_FIRST;
            public const uint WIA_DPC_FIRST = WIA_RESERVED_FOR_NEW_PROPS + WIA_DPA_FIRST;
            public const uint WIA_DPS_FIRST = WIA_RESERVED_FOR_NEW_PROPS + WIA_DPC_FIRST;
            //
            // Scanner only device properties (DPS)
            //
            public const uint WIA_DPS_DOCUMENT_HANDLING_STATUS = WIA_DPS_FIRST + 13;
            public const uint WIA_DPS_DOCUMENT_HANDLING_SELECT = WIA_DPS_FIRST + 14;
          
        }

        private class WIA_ERRORS
        {
            public const uint BASE_VAL_WIA_ERROR = 0x80210000;
            /// <summary>
            /// 0x80210000 + 3 gives 0x80210003.
            /// </summary>
            public const uint WIA_ERROR_PAPER_EMPTY = BASE_VAL_WIA_ERROR + 3;
        }

        private class WIA_DPS_DOCUMENT_HANDLING_STATUS
        {
            public const uint FEED_READY = 0x00000001;
        }

        /// <summary>
        /// Writes each argument into the item's property collection through SetWIAProperty, keyed
        /// by the property ID as a string; the colour mode is written last, with the values listed
        /// in the block comment.
        /// </summary>
        private static void AdjustScannerSettings(WIA.IItem scannnerItem, int scanResolutionDPI, int scanStartLeftPixel, int scanStartTopPixel, double scanWidthPixels, double scanHeightPixels, int brightnessPercents, int contrastPercents, int colorMode)
        {
            SetWIAProperty(scannnerItem.Properties, "6147", scanResolutionDPI);
            SetWIAProperty(scannnerItem.Properties, "6148", scanResolutionDPI);
            SetWIAProperty(scannnerItem.Properties, "6149", scanStartLeftPixel);
            SetWIAProperty(scannnerItem.Properties, "6150", scanStartTopPixel);
            SetWIAProperty(scannnerItem.Properties, "6151", scanWidthPixels);
            SetWIAProperty(scannnerItem.Properties, "6152", scanHeightPixels);
            SetWIAProperty(scannnerItem.Properties, "6154", brightnessPercents);
            SetWIAProperty(scannnerItem.Properties, "6155", contrastPercents);
            /*
            WIA Scanner Digital Color Mode         
           1 color         
           2 gray         
           4 Black or White
           8 user defined
           */
            SetWIAProperty(scannnerItem.Properties, "6146", colorMode);
        }


        /// <summary>
        /// Checks the device's properties for IDs 3088 (select) and 3087 (status). When the select
        /// value has the FEEDER bit, the result is the FEED_READY bit of status. For example,
        /// select 1 with status 1 gives true, and select 2 (flatbed) gives false. The device must
        /// expose both properties, because their values are read without a null check.
        /// </summary>
        private bool HasMorePages(WIA.Device wia)
        {
            WIA.Property documentHandlingSelect = null;
            WIA.Property documentHandlingStatus = null;
            string temp = string.Empty;

            foreach (WIA.Property prop in wia.Properties)
            {
                string name = prop.Name;
                string value = prop.get_Value().ToString();
                temp += name + " " + value + "<br>";

                if (prop.PropertyID == WIA_PROPERTIES.WIA_DPS_DOCUMENT_HANDLING_SELECT)
                    documentHandlingSelect = prop;
                if (prop.PropertyID == WIA_PROPERTIES.WIA_DPS_DOCUMENT_HANDLING_STATUS)
                    documentHandlingStatus = prop;
            }

            if ((Convert.ToUInt32(documentHandlingSelect.get_Value())& WIA_DPS_DOCUMENT_HANDLING_SELECT.FEEDER) != 0)
            {
                return (Convert.ToUInt32(documentHandlingStatus.get_Value()) & WIA_DPS_DOCUMENT_HANDLING_STATUS.FEED_READY) != 0;
            }

            return false;
        }

        /// <summary>
        /// ScanAttachments runs synchronously on the UI thread. If it throws, the empty catch also
        /// skips re-enabling feature calls and raising the main form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MethodInvoker mi = null;
            try
            {
                frmMain.get_main.AllowFeatureCall = false;
                if (mi == null) mi = delegate() { ScanAttachments(); };
                // Invoke from the UI thread runs ScanAttachments synchronously.
                this.Invoke(mi);
                frmMain.get_main.AllowFeatureCall = true;
                // Setting TopMost on and then off again brings the main form above other windows
                // without leaving it pinned there.
                frmMain.get_main.TopMost = true;
                frmMain.get_main.BringToFront();
                frmMain.get_main.TopMost = false;
            }
            catch { }
            
        }

        /// <summary>
        /// Saves the scanner options to user settings. A paper-source index other than 0 or 1
        /// leaves Feeder unchanged.
        /// </summary>
        private void frmAddAttachToVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cmbPaperSource.SelectedIndex == 0) Properties.Settings.Default.Feeder = false; 
            if (cmbPaperSource.SelectedIndex == 1) Properties.Settings.Default.Feeder = true ;

            if (rdbBlackWhit.Checked) Properties.Settings.Default.Color = false; 
            if (rdbColor.Checked) Properties.Settings.Default.Color = true ;
            
            Properties.Settings.Default.PageWith = txtPageWith.Text;
            Properties.Settings.Default.PageHigh = txtPageHigh.Text;
            Properties.Settings.Default.DpiScan = trackBar1.Value.ToString();
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Keeps the DPI label in step with the slider; FormClosing saves the slider value, not the
        /// label.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            lblDPI.Text = trackBar1.Value.ToString();
        }

        /// <summary>
        /// Links an attachment that is already stored: the first column of the lookup row is used
        /// as the stored file name under SharingFolder, and a fresh number from get_attach_ID
        /// becomes the new link's number. The lookup is run three times with the same text.
        /// </summary>
        private void btnFromAttach_Click(object sender, EventArgs e)
        {
            // Also catches text cleared by chk_numiric when the field lost focus.
            if (txtAttachID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد رقم المرفق";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtAttachID.Focus();
                return;
            }
            if (att.get_Attach_from_ID(txtAttachID.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم أجد المرفق على حسب البحث";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            att.add_attach_to_doc(Doc, Properties.Settings.Default.SharingFolder + @"\" + att.get_Attach_from_ID(txtAttachID.Text).Rows[0][0].ToString(), att.get_Attach_from_ID(txtAttachID.Text).Rows[0][0].ToString(), att.get_attach_ID().Rows[0][0].ToString(),  this.Voucher ,VoucherID);
            frmOK.get_Ok.lblText.Text = "تم اضافة المرفق بنجاح";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            frmOK.get_Ok.ShowDialog();
            this.AttAppend = true;
            Close();
        }

        /// <summary>
        /// Non-integer input is cleared when the field loses focus; "12a" becomes empty, while "
        /// 42" is kept because Int32.TryParse allows surrounding white space.
        /// </summary>
        private void txtAttachID_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAttachID);
        }
        private void chk_numiric(TextBox txt)
        {
            int intTest;
            bool success = Int32.TryParse(txt.Text, out intTest);
            if (!success) { txt.Clear(); }
        }

        private void frmAddAttachToVoucher_Shown(object sender, EventArgs e)
        {
            // Each showing starts with AttAppend false, even if this instance attached something
            // before.
            AttAppend = false;
        }
    }
}
