/*
 * Scans pages from a WIA scanner the user picks and stores each one as a JPEG attachment of the
 * current document. ScanAttachments sets the paper source once through SetWIAProperty. For each
 * page it then sizes the scan, transfers it, saves it to the sharing folder, optionally uploads it
 * and registers it with the document. counter_attach and lastID carry the count and the ids from
 * the loop to the closing message. A failure ends the run with an error dialog, but pages saved
 * before it stay attached.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmAddAttachToVoucher
    {
        /// <summary>
        /// Scans with the form's choices (paper source, colour, page size in mm, DPI): from the
        /// feeder every page while the scanner reports more, from the flatbed one page. Each page
        /// becomes an attachment of the document, saved like the single scan.
        /// </summary>
        private void ScanAttachments()
        {
            WIA.CommonDialogClass dlg = new WIA.CommonDialogClass();
            int counter_attach = 0;
            string lastID = "";
            try
            {
                WIA.Device device = dlg.ShowSelectDevice(WIA.WiaDeviceType.ScannerDeviceType, true, false);
                bool feeder = cmbPaperSource.SelectedIndex == 1;
                SetWIAProperty(device.Properties, WIA_PROPERTIES.WIA_DPS_DOCUMENT_HANDLING_SELECT.ToString(),
                    (int)(feeder ? WIA_DPS_DOCUMENT_HANDLING_SELECT.FEEDER : WIA_DPS_DOCUMENT_HANDLING_SELECT.FLATBED));
                int dpi = trackBar1.Value;
                do
                {
                    // WIA item collections are 1-based, so this is the device's first item, read
                    // again on every pass.
                    WIA.Item item = device.Items[1];
                    // Page size in mm becomes pixels at the chosen DPI, so 210 mm at 300 DPI gives
                    // 210 / 25.4 * 300 ≈ 2480.
                    AdjustScannerSettings(item, dpi, 0, 0, Convert.ToDouble(txtPageWith.Text) / 25.4 * dpi,
                        Convert.ToDouble(txtPageHigh.Text) / 25.4 * dpi, 0, 0, rdbColor.Checked ? 1 : 4);
                    WIA.ImageFile wiaImg;
                    try { wiaImg = (WIA.ImageFile)item.Transfer(WIA.FormatID.wiaFormatPNG); }
                    catch (COMException ex)
                    {
                        // An empty feeder after at least one page ends the loop normally. On the
                        // first page the error is rethrown, so an empty scanner shows the error
                        // and adds nothing.
                        if ((uint)ex.ErrorCode == WIA_ERRORS.WIA_ERROR_PAPER_EMPTY && counter_attach > 0) break;
                        throw;
                    }
                    string attach_id = att.get_attach_ID().Rows[0][0].ToString();
                    // The name is a timestamp followed by the attachment id, so id 57 ends in
                    // (57).Jpeg. The same name is used on disk and in the document.
                    string Arch_name = DateTime.Now.ToString("yyyyMMddHHmmss") + "(" + attach_id + ").Jpeg";
                    Image m_Image = Image.FromStream(new MemoryStream((Byte[])wiaImg.FileData.get_BinaryData()));
                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    // JPEG quality 30 of 100 keeps the stored scans small.
                    myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 30L);
                    string folder = Properties.Settings.Default.ActiveNetShare ? Properties.Settings.Default.SharingOverNet : Properties.Settings.Default.SharingFolder;
                    using (FileStream saved = File.Create(folder + @"\" + Arch_name)) m_Image.Save(saved, GetEncoder(ImageFormat.Jpeg), myEncoderParameters);
                    // With a network share the file written under SharingOverNet is read back and
                    // sent with the SharingFolder path. The document record always uses
                    // SharingFolder.
                    if (Properties.Settings.Default.ActiveNetShare)
                        att.Add_attach_over_net(File.ReadAllBytes(folder + @"\" + Arch_name), Properties.Settings.Default.SharingFolder, Arch_name);
                    att.add_attach_to_doc(Doc, Properties.Settings.Default.SharingFolder + @"\" + Arch_name, Arch_name, attach_id, this.Voucher, VoucherID);
                    counter_attach += 1;
                    // Ids accumulate as (57)(58)… for the closing message.
                    lastID = lastID + "(" + attach_id + ")";
                    RM.FlushMemory();
                } while (feeder && HasMorePages(device));
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر ارفاق الملف";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // This is also reached after a caught error, so if pages were added first, both
            // messages show and the form closes.
            if (counter_attach == 0) return;
            frmOK.get_Ok.lblText.Text = "تم اضافة " + counter_attach.ToString() + " مرفق بالارقام \n" + lastID;
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            frmOK.get_Ok.ShowDialog();
            this.AttAppend = true;
            Close();
        }

        /// <summary>Writes the scanner property whose id is propName (e.g. "6147").</summary>
        private static void SetWIAProperty(WIA.Properties properties, string propName, object propValue)
        {
            // Every property whose id, as text, equals propName is written. If none matches,
            // nothing changes and no error is raised.
            foreach (WIA.Property prop in properties)
                if (prop.PropertyID.ToString() == propName) prop.set_Value(ref propValue);
        }
    }
}
