/*
 * Runs the credit-note form's button and field handlers. These freeze or unfreeze a voucher,
 * browse its attachments, print a range of vouchers, fill the tax fields and encode QR tags.
 * Attachment browsing shares the fields dtAttach, positionAtt and rotate. btnRelodeAttach_Click
 * fills dtAttach and must run before the navigation, rotate and double-click handlers, since they
 * all index dtAttach by positionAtt. Images load on a background thread that sends every
 * picture-box update back through Invoke. Group printing moves from voucher to voucher by pressing
 * the Next button in code and printing each one until it reaches the requested end number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.BL;
using System.IO;
using System.Threading;
using System.Drawing.Imaging;
using System.Reflection;
using System.Drawing.Printing;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// This form displays , add , edit CREDIT NOT data
    /// </summary>
    public partial class frmCreditNote : Form
    {
        //******** make Freez ********
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dtv = new DataTable();
            // Convert.ToInt32 throws if txtBookNo is empty or not numeric, and nothing here
            // catches it.
            dtv = acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text));

            // A book with no vouchers ends the handler quietly, with no message.
            if (dtv.Rows.Count == 0) return;

            // A true value in column 4 of the user's admin-check row is treated as read-only
            // access, and the status change is refused.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
                if (lblPost.Text == "مرحل")
                {
                    // A posted voucher can be neither frozen nor unfrozen; only a status message
                    // is shown.
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                    if (lblPost.Text != "مجمّد")
                    {
                        // Any status other than frozen (and not posted) leads to a freeze prompt;
                        // on the dialog, select == 1 means the user confirmed.
                        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // The voucher header and its entry details get the same status, so
                            // both stay in step.
                            acc.post_Credit_not_no(Convert.ToString(txtDoc.Text), "مجمّد");
                            acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                            lblPost.Text = "مجمّد";
                            lblPost.BackColor = SystemColors.ControlDark;
                            // dt is read again from the book so that later navigation sees the new
                            // status.
                            dt = acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text));
                            tabControl1.SelectedIndex = 0;
                        }
                    }
                    else
                        if (lblPost.Text == "مجمّد")
                        {
                            // Unfreezing sets the not-posted status and restores the yellow label
                            // colour.
                            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select == 1)
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                acc.post_Credit_not_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                                lblPost.Text = "غير مرحل";
                                lblPost.BackColor = Color.Yellow;
                                dt = acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text));
                                tabControl1.SelectedIndex = 0;
                            }
                        }
        }
        
        //******** Color textBox whene enter to it  ********
        private void txt_enter(object sender, EventArgs e)
        {
            // This handler is shared by many text boxes; the cast throws if it is ever wired to a
            // control that is not a TextBox.
            TextBox tb = (TextBox)sender;
            tb.BackColor = Color.Yellow;
        }

        //******** Color textBox whene leave it  ********
        private void txt_leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            tb.BackColor = Color.White;
        }

        //******** Select Report to Print ********
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                // select == 1 means a report was chosen. If nothing is selected, SelectedItem is
                // null, ToString throws, and the empty catch leaves the button text unchanged.
                if (frm.select == 1)
                {
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_option();
                }
            }
            catch { }
        }
               
        //******** Reload attach ********
        private void btnRelodeAttach_Click(object sender, EventArgs e)
        {
            // All four buttons start disabled and are enabled again only by the checks below.
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            dtAttach = att.get_doc_attach(txtDoc.Text);
            // The viewer opens on the last attachment. With 3 rows, positionAtt is 2 and "3" is
            // shown; 3 < 3 fails, so Next and Last stay off, and 3 > 1 enables Back and First.
            positionAtt = dtAttach.Rows.Count - 1;
            txtPositionAtt.Text = (positionAtt + 1).ToString();

            // With no rows, positionAtt is -1 and the display would read 0, so it is forced to 1.
            // No button is enabled, and get_att1 then fails on row -1 and shows the no-image
            // picture.
            if (txtPositionAtt.Text == "0") txtPositionAtt.Text = "1";

            if (Convert.ToInt32(txtPositionAtt.Text) < dtAttach.Rows.Count)
            {
                btnNextAtt.Enabled = true;
                btnLastestAtt.Enabled = true;
            }

            if (Convert.ToInt32(txtPositionAtt.Text) > 1)
            {
                btnBackAtt.Enabled = true;
                btnfirstestAtt.Enabled = true;
            }

            get_att(); //show attach image
        }

        //******** Get attach image ********
        private void get_att()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Loading runs off the UI thread so the form stays responsive while a file or database
            // blob is read.
            Thread clsThread = new Thread(new ThreadStart(get_att1));
            clsThread.Start();
         
        }

        /// <summary>
        /// Runs on a worker thread, so every change to pictureBox1 goes through Invoke.
        /// </summary>
        private void get_att1()
        {
            this.Invoke(new MethodInvoker(
            () => pictureBox1.Image = Properties.Resources.LoadingImage));
            Cursor.Current = Cursors.WaitCursor;
            // A newly loaded image starts unrotated, so the rotate counter is reset.
            rotate = 0;
            // ActiveNetShare false reads the file from SharingFolder on disk; true fetches the
            // same path's bytes through att.get_attach_over_net.
            if (!Properties.Settings.Default.ActiveNetShare) //from one computer
            {
                try
                {
                    System.Drawing.Image img;
                    // The file name is column 0 of the current attachment row, joined to
                    // SharingFolder with a backslash.
                    long size = new System.IO.FileInfo(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Length;
                    var bytes = new byte[size];
                    using (FileStream fs = new FileStream(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            fs.Read(bytes, 0, (int)size);
                        }
                        finally
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    // Before display, the bytes go into a MemoryStream and are decoded into src.
                    var stream = new MemoryStream();
                    stream.Write(bytes, 0, (int)size);
                    stream.Seek(0, SeekOrigin.Begin);
                    // GDI+ needs the source stream to stay open for the life of a Bitmap built
                    // from it, so the image is copied into a new Bitmap and the stream can then be
                    // closed.
                    using (System.Drawing.Image src = new System.Drawing.Bitmap(stream))
                        img = new System.Drawing.Bitmap(src);
                    stream.Close();

                    this.Invoke(new MethodInvoker(() => pictureBox1.Image = img));
                }
                catch
                {
                    // If no rows exist, NoImage is shown. If a row exists but cannot be read or
                    // decoded as an image, the generic attachment icon is shown instead.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        pictureBox1.Image = Properties.Resources.NoImage;
                        if (dtAttach.Rows.Count > 0)
                            pictureBox1.Image = Properties.Resources.document_attachment;
                    }));
                }
            }
            else //from remote connection
            {
                try
                {
                    // The blob is taken from column 0 of the first row that the database call
                    // returns.
                    var bytes = (byte[])(att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0]);
                    var stream = new MemoryStream();
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Seek(0, SeekOrigin.Begin);
                    System.Drawing.Image img;
                    // Image.FromStream is copied into a new Bitmap for the same reason as the
                    // local branch: the copy no longer needs the stream.
                    using (System.Drawing.Image src = Image.FromStream(stream))
                        img = new System.Drawing.Bitmap(src);
                    this.Invoke(new MethodInvoker(() => pictureBox1.Image = img));
                    stream.Close();
                }
                catch
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        pictureBox1.Image = Properties.Resources.NoImage;
                        if (dtAttach.Rows.Count > 0)
                            pictureBox1.Image = Properties.Resources.document_attachment;
                    }));
                }
            }

        }      

        //******** btnFirstest , btnBack , btnNext , btnLastest ********
        private void btnfirstestAtt_Click(object sender, EventArgs e)
        {
            try
            {
                // With positionAtt at 0 the display reads 1, and 1 is always <= 2, so Next and
                // Last are always re-enabled here.
                positionAtt = 0;
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();

                if (Convert.ToInt32(txtPositionAtt.Text) <= positionAtt + 2)
                {
                    btnNextAtt.Enabled = true;
                    btnLastestAtt.Enabled = true;
                }

                get_att();

                if (positionAtt == 0)
                {
                    btnBackAtt.Enabled = false;
                    btnfirstestAtt.Enabled = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The position is decremented first and compared with the display, which still holds the
        /// old number. From "3" at index 2, positionAtt becomes 1 and 3 &lt;= 3 enables Next and
        /// Last.
        /// </summary>
        private void btnBackAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt--;

                if (Convert.ToInt32(txtPositionAtt.Text) <= positionAtt + 2)
                {
                    btnNextAtt.Enabled = true;
                    btnLastestAtt.Enabled = true;
                }

                // Reaching index 0 disables Back and First.
                if (positionAtt == 0)
                {
                    btnBackAtt.Enabled = false;
                    btnfirstestAtt.Enabled = false;
                }

                // The display is updated only after the checks above, so those checks see the old
                // number.
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();
                get_att();
            }
            catch
            {

            }
        }

        private void btnNextAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt++;

                // The display is advanced from its own text, not from positionAtt.
                txtPositionAtt.Text = (Convert.ToInt32(txtPositionAtt.Text) + 1).ToString();

                if (positionAtt > 0)
                {
                    btnBackAtt.Enabled = true;
                    btnfirstestAtt.Enabled = true;
                }

                // At the last row (index Rows.Count - 1), Next and Last are disabled.
                if (positionAtt >= dtAttach.Rows.Count - 1)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }

                // Next and Last are also disabled if the displayed number has gone past the row
                // count.
                if (Convert.ToInt32(txtPositionAtt.Text) > dtAttach.Rows.Count)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }
                get_att();
            }
            catch
            {

            }
        }

        private void btnLastestAtt_Click(object sender, EventArgs e)
        {

            try
            {
                // Jumps to the last row; with one row, positionAtt is 0, so Back and First stay as
                // they were and Next and Last are disabled.
                positionAtt = dtAttach.Rows.Count - 1;
                txtPositionAtt.Text = (positionAtt + 1).ToString();

                if (positionAtt > 0)
                {
                    btnBackAtt.Enabled = true;
                    btnfirstestAtt.Enabled = true;
                }

                if (positionAtt >= dtAttach.Rows.Count - 1)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }

                get_att();

                if (Convert.ToInt32(txtPositionAtt.Text) > dtAttach.Rows.Count)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }
            }
            catch
            {

            }
        }

        //******** rotate attach ********
        private void btnRotate_Click(object sender, EventArgs e)
        {
            // Each click reloads the file from SharingFolder and applies the total angle for the
            // counter: 1 gives 90°, 2 gives 180°, 3 gives 270°. On the fourth click the counter is
            // 4, no rotation applies, it resets to 0, and the file is shown upright.
            rotate++;
            try
            {
                var src = (Bitmap)System.Drawing.Image.FromFile(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());
                if (rotate == 1) src.RotateFlip(RotateFlipType.Rotate90FlipNone);
                if (rotate == 2) src.RotateFlip(RotateFlipType.Rotate180FlipNone);
                if (rotate == 3) src.RotateFlip(RotateFlipType.Rotate270FlipNone);
                if (rotate > 3)
                {
                    rotate = 0;
                }
                pictureBox1.Image = src;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the attachment in its default application, so non-image files can be viewed.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Local mode starts the file straight from SharingFolder; any failure is ignored.
            if (!Properties.Settings.Default.ActiveNetShare)
            {
                try
                {
                    System.Diagnostics.Process.Start(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());
                }
                catch
                {

                }
            }

            // A separate if, not an else. In network mode the blob is written into SharingOverNet
            // and opened from there, but only if that folder exists.
            if (Properties.Settings.Default.ActiveNetShare)
                if (System.IO.Directory.Exists(Properties.Settings.Default.SharingOverNet))
                {
                    try
                    {
                        //create file from sql server databse on local net share folder
                        var bytes = (byte[])(att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0]);
                        var stream = new MemoryStream();
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Seek(0, SeekOrigin.Begin);
                        // FileMode.Create overwrites any earlier copy with the same name.
                        using (var fileStream = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString(), System.IO.FileMode.Create))
                        {
                            stream.CopyTo(fileStream);
                            fileStream.Flush();
                        }

                        //show file
                        System.Diagnostics.Process.Start(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString());

                        //close stream 
                        stream.Close();
                    }
                    catch { }
                }
        }

        //******** PrintGroup ********
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            // Column 0 of the first and last rows of dt is offered as the default From and To
            // range.
            if (dt.Rows.Count == 0) return;

            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية للاشعارات الدائنة";
            frmPrintAll.get_printAll.ShowDialog();

            if (frmPrintAll.get_printAll.select == 1)
            {
                printGroup = true;
                PrintMode = "print";
                // The filter string is built from the From text. If no row has that RecNotNo,
                // nothing is printed.
                DataRow[] dr = dt.Select("RecNotNo = '" + frmPrintAll.get_printAll.txtFrom.Text + "'");
                if (dr.Length == 0) return;
                // Column 10 of the matching row is used as a 1-based position in dt.
                txtPosition.Text = dr[0][10].ToString();

                try
                {
                    // The position is clamped to 1..Rows.Count and the navigation buttons are set
                    // to match. With 10 rows and a value of 12, it becomes 10, Next and Last go
                    // off, and Back and First go on.
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }

                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // position is zero-based; the two loaders then fill the form for that voucher.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_rec_not_no();
                    get_last_rec_not_deteles();
                }
                catch
                {

                }
                // If the starting voucher is frozen, a message is shown and nothing is printed.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    callPrint();
                    // The loop compares txtRecNotNo with the To number. It ends when that bound is
                    // reached or when Next becomes disabled at the end of the book.
                    while (Convert.ToInt32(txtRecNotNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                    {
                        if (!btnNext.Enabled) break;
                        // PerformClick runs the Next button's own handler to load the following
                        // voucher before it is checked and printed.
                        btnNext.PerformClick();
                        if (lblPost.Text == "مجمّد")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            // A frozen voucher partway through stops the whole run; vouchers
                            // already printed stay printed.
                            return;
                        }
                        callPrint();
                    }
                }
            }
        }

        //******** txtSno_Leave is serieal number(code) ********
        private void txtSno_Leave(object sender, EventArgs e)
        {
            // This local dt hides the form's dt field within this handler.
            DataTable dt = new DataTable(); ;
            // Each row returned is another voucher already using the same special number. One
            // message is shown per row, naming the voucher in column 0; no rows means no message.
            dt = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastRecNotID.Text, "Rec");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالسند رقم " + dt.Rows[i][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        private void btnTax_Click(object sender, EventArgs e)
        {
             // mode 1 is set before showing the search form, and the current tax account ID is
             // placed in the AccID setting.
             ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != string.Empty) ALTENIX.Properties.Settings.Default.AccID = txtTaxID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                // Cells 0 and 1 of the selected row are taken as the account ID and name.
                txtTaxID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_option();
            }
        }

        private void txtTax_Leave(object sender, EventArgs e)
        {
            chk_int(txtTax);
        }

        private void txtTaxAmunt_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTaxAmunt);

            try
            {
                // Column 18 of the owner row is put after the decimal point of the format pattern.
                // For example, "00" would turn 1234.5 into "1,234.50". Text that cannot be
                // converted is left as typed.
                txtTaxAmunt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}",Convert.ToDecimal( txtTaxAmunt.Text)));
            }
            catch { }
               
        }

        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            // Both the tax rate and the tax account must be set in the credit-note options before
            // tax can be calculated.
            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات الاشعارات الدائنة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (txtAmount.Text == string.Empty) return;

            // When chkAddTax is checked, the amount is taken as tax-inclusive and reduced to its
            // net value: 115 at a rate of 15 becomes 115 / 1.15 = 100.
            if (chkAddTax.Checked) txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(txtAmount.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100)));
            // The tax is the (possibly reduced) amount times rate / 100; for example, 100 at 15
            // gives 15, formatted with the same owner pattern.
            txtTaxAmunt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text) * (Convert.ToDecimal(txtTax.Text) / 100)));
        }
           
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.ShowDialog();
            if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select == 1)
            {
                // The origin is the formatted value of cell 1 of the selected row.
                txtOrgin.Text = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        private void btnTaxType_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
            if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
            {
                // The tax type is the formatted value of cell 0 of the selected row.
                txtTaxType.Text = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
        }

        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Every change of the check box sends the document number, its date and the new
            // checked state.
            gen.DocPeriodAcive(txtDoc.Text,dtpDate.Value, ChkPeriod.Checked);
        }

        private void txtTaxID_Leave(object sender, EventArgs e)
        {
           // An account ID with no matching account clears both the ID and the name.
           if( rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
           {
               txtTaxID.Clear();
               txtTaxName.Clear();
           }
        }
       
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmBookPassword frm = new frmBookPassword();
            // With no book number, the password form is created but never shown.
            if (txtBookNo.Text == string.Empty) return;
            frm.SetPassord = true;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "CreditNot";
            frm.ShowDialog();
        }

   

        #region  fast report

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty) return;

            // Opens the fast-report form for credit-note vouchers of the current book, with the
            // first report title set.
            ALTENIX.PL.frmFastReportVoucher frm = new ALTENIX.PL.frmFastReportVoucher();
            frm.voucher = "CreditNot";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "اشعار دائن";
            frm.ShowDialog();
        }
        #endregion

        //******** read memory stream as text ********
        public string ReadToEnd(MemoryStream BASE)
        {
            // The stream is rewound because WriteTlv leaves the position at the end. Each byte is
            // read back as one character (Latin-1), so a length byte of 128 or more is kept.
            BASE.Position = 0;
            StreamReader reader = new StreamReader(BASE, Encoding.GetEncoding(28591), false);
            return reader.ReadToEnd();
        }

        //******** add TLV tag to QR result ********
        private void EnqryptQR(uint TagNum, string TagValue)
        {
            // The value goes in as UTF-8 bytes, so its TLV length counts bytes, not characters: an
            // Arabic letter takes two bytes.
            MemoryStream ms = new MemoryStream();
            byte[] valueBytes = Encoding.UTF8.GetBytes(TagValue);
            Greensoft.TlvLib.TlvEncoding.WriteTlv(ms, TagNum, valueBytes);
            // The TLV bytes are read back one character per byte and added to QRResult, so tags
            // build up in the order of the calls.
            QRResult += ReadToEnd(ms);
        }
    } // end class
} // end namespace
