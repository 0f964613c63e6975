/*
 * Drives part of a Windows Forms debit-note voucher screen: freezing and unfreezing a note, paging
 * through and showing its attachments, printing a range of notes, filling tax fields, and building
 * TLV text for a QR code. The handlers share form state: dt holds the notes of the current book,
 * position and txtPosition track the current note, dtAttach and positionAtt track the current
 * attachment, rotate counts rotation clicks, and QRResult collects encoded TLV records. Attachment
 * navigation sets positionAtt and then calls get_att, which loads the picture on a worker thread
 * and hands it back through Invoke. Group printing reuses the normal Next button, one click per
 * note.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using ALTENIX.BL;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Diagnostics;
using Greensoft.TlvLib;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Text;

namespace ALTENIX.PL.Voucher
{
    public partial class frmDebitNote : Form
    {
        /// <summary>
        /// Switches the current note between frozen ("مجمّد") and not posted ("غير مرحل") after a
        /// yes/no prompt. Posted notes ("مرحل") and read-only users are refused with a message, and
        /// nothing happens when the book has no notes.
        /// </summary>
        void btnFreez_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt_ = new System.Data.DataTable();
            dt_ = acc.get_last_Debit_not_no(Convert.ToInt32(txtBookNo.Text));
            if (dt_.Rows.Count == 0) return;
            // Reads column 4 of the first row returned for the logged-in user. A true value there
            // blocks the change, matching the read-only message shown.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Any status other than frozen is treated here as "freeze it".
                if (lblPost.Text != "مجمّد")
                {
                    //freez
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    // A select value of 1 is the confirming button of the two-button dialog; any
                    // other value leaves the note unchanged.
                    if (frmTowBtn.get_TowBtn.select == 1 )
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The note header and its entry details get the same status, so the two
                        // stay in step.
                        acc.post_Debit_not_no(Convert.ToString(txtDoc.Text), "مجمّد");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                        lblPost.Text = "مجمّد";
                        lblPost.BackColor = System.Drawing.SystemColors.ControlDark;
                        // Reloads the book's notes so the cached dt shows the new status when the
                        // user navigates.
                        dt = acc.get_last_Debit_not_no(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;

                    }
                    // Returns even when the user confirmed. The label has just been set to frozen,
                    // so falling through would run the unfreeze branch below in the same click.
                    return;
                }
                if (lblPost.Text == "مجمّد")
                {
                    //not freez
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        acc.post_Debit_not_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                        dt = acc.get_last_Debit_not_no(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;

                    }
                }
            }

        }
        /// <summary>
        /// Highlights the focused box. The sender must be a TextBox, or the cast throws.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// The chosen report name becomes the button text, and set_option runs only when the dialog
        /// returns select 1. If nothing is selected, SelectedItem.ToString throws and the catch
        /// skips set_option.
        /// </summary>
        void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog dlg = new frmPrintDialog();
            dlg.ShowDialog();
            try
            {
                if (dlg.select == 1)
                {
                    btnSelectReport.Text = dlg.lstARReports.SelectedItem.ToString();
                    set_option();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads the current note's attachments and jumps to the last one. With 3 rows,
        /// positionAtt is 2 and the box shows "3"; 3 &lt; 3 fails, so Next and Last stay disabled,
        /// while 3 &gt; 1 enables Back and First. With no rows, positionAtt is -1 and the box is
        /// forced from "0" to "1". The load then fails on the row index and shows the no-image
        /// picture.
        /// </summary>
        void btnRelodeAttach_Click(object sender, EventArgs e)
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            dtAttach = att.get_doc_attach(txtDoc.Text);
            positionAtt = dtAttach.Rows.Count - 1;
            txtPositionAtt.Text = ((positionAtt) + 1).ToString();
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
            get_att();
        }


        /// <summary>
        /// Starts a new background thread for each call and does not wait for it, so the handler
        /// returns at once.
        /// </summary>
        void get_att()
        {
            Cursor.Current = Cursors.WaitCursor;
            Thread t = new Thread(get_att1);
            t.Start();
        }
        /// <summary>
        /// Runs off the UI thread, so every pictureBox1 change goes through Invoke. rotate is reset
        /// so rotation starts from 0 for the newly shown attachment.
        /// </summary>
        void get_att1()
        {
            this.Invoke((MethodInvoker)(() => { pictureBox1.Image = global::ALTENIX.Properties.Resources.LoadingImage; }));
            Cursor.Current = Cursors.WaitCursor;
            rotate = 0;

            // Exactly one of the two branches runs, chosen by the ActiveNetShare setting. This one
            // reads the file straight from SharingFolder.
            if (ALTENIX.Properties.Settings.Default.ActiveNetShare == false)
            {
                try
                {

                    Image imgx;
                    // The file path is SharingFolder, a backslash, and the first column of the
                    // attachment row at positionAtt.
                    FileInfo fi1 = new FileInfo(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString());
                    long numBytes1 = fi1.Length;
                    FileStream fStream1 = new FileStream(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Open, FileAccess.Read);
                    byte[] imgBinaryData1 = new byte[numBytes1];
                    try
                    {
                        fStream1.Read(imgBinaryData1, 0, (int)numBytes1);
                    }
                    finally
                    {
                        fStream1.Close();
                        fStream1.Dispose();
                    }
                    MemoryStream mem1 = new MemoryStream();
                    mem1.Write(imgBinaryData1, 0, (int)numBytes1);
                    mem1.Seek(0, SeekOrigin.Begin);
                    // Copies the decoded bitmap into a new Bitmap before the source image and
                    // stream are disposed. A GDI+ image built from a stream needs that stream to
                    // stay open, and the copy does not.
                    using (Image img = new Bitmap(mem1))
                        imgx = new Bitmap(img);
                    mem1.Close();
                    this.Invoke((MethodInvoker)(() => { pictureBox1.Image = imgx; }));
                }
                catch
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        pictureBox1.Image = global::ALTENIX.Properties.Resources.NoImage;
                        if (dtAttach.Rows.Count > 0) pictureBox1.Image = global::ALTENIX.Properties.Resources.document_attachment;
                    }));
                }
            }
            // Network mode asks att.get_attach_over_net for the file and takes the byte array from
            // the first cell of the first returned row.
            if (ALTENIX.Properties.Settings.Default.ActiveNetShare == true)
            {
                try
                {
                    byte[] bytes = (byte[])att.get_attach_over_net(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0];
                    MemoryStream mem = new MemoryStream();
                    mem.Write(bytes, 0, bytes.Length);
                    mem.Seek(0, SeekOrigin.Begin);
                    Image netImg;
                    // Copies the image for the same reason as the local branch, so the control
                    // does not depend on mem after it is closed.
                    using (Image img = Image.FromStream(mem))
                        netImg = new Bitmap(img);
                    this.Invoke((MethodInvoker)(() => { pictureBox1.Image = netImg; }));
                    mem.Close();
                }
                catch
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        pictureBox1.Image = global::ALTENIX.Properties.Resources.NoImage;
                        if (dtAttach.Rows.Count > 0) pictureBox1.Image = global::ALTENIX.Properties.Resources.document_attachment;
                    }));
                }
            }
        }

        /// <summary>
        /// Jumps to the first attachment. The box becomes "1" and positionAtt + 2 is 2, so the test
        /// always passes here and Next and Last are enabled.
        /// </summary>
        void btnfirstestAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt = 0;
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();
                if (Convert.ToInt32(txtPositionAtt.Text) <= (positionAtt + 2))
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
            catch { }
        }

        /// <summary>
        /// Steps back one attachment. The box still holds the old one-based position, which equals
        /// the new positionAtt + 2. For example, at the third attachment (position 2, box "3") it
        /// becomes position 1 and 3 &lt;= 3 enables Next and Last. The box is updated to "2" only
        /// afterwards.
        /// </summary>
        void btnBackAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt -= 1;
                if (Convert.ToInt32(txtPositionAtt.Text) <= (positionAtt + 2))
                {
                    btnNextAtt.Enabled = true;
                    btnLastestAtt.Enabled = true;
                }
                if (positionAtt == 0)
                {
                    btnBackAtt.Enabled = false;
                    btnfirstestAtt.Enabled = false;
                }
                txtPositionAtt.Text = Convert.ToInt32(positionAtt+1).ToString();
                get_att();
            }
            catch { }

        }
        /// <summary>
        /// Steps forward one attachment. With 3 rows, moving from position 1 to 2 makes the box
        /// "3", and 2 &gt;= 2 disables Next and Last.
        /// </summary>
        void btnNextAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt += 1;
                txtPositionAtt.Text = (Convert.ToInt32(txtPositionAtt.Text) + 1).ToString();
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
                // A second guard on the one-based box value. When there are no rows, the box goes
                // from "1" to "2", which exceeds the count of 0, so Next and Last are disabled.
                if (Convert.ToInt32(txtPositionAtt.Text) > dtAttach.Rows.Count)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }
                get_att();
            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last row and enables Back and First when there is more than one attachment.
        /// Next and Last are always disabled after this jump.
        /// </summary>
        void btnLastestAtt_Click(object sender, EventArgs e)
        {
            try
            {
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
            catch { }
        }

        /// <summary>
        /// Each click reloads the file from SharingFolder and rotates the fresh copy, so the angle
        /// is never cumulative. Clicks 1, 2 and 3 give 90, 180 and 270 degrees. The fourth click
        /// shows the file unrotated and resets the counter, so the next click gives 90 again.
        /// Errors are swallowed and the picture is left as it was.
        /// </summary>
        void btnRotate_Click(object sender, EventArgs e)
        {
            rotate += 1;
            try
            {
                Bitmap bmp = (Bitmap)Image.FromFile(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString());
                if (rotate == 1) bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                if (rotate == 2) bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                if (rotate == 3) bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                if (rotate > 3)
                {
                    rotate = 0;
                }
                pictureBox1.Image = bmp;
            }
            catch { }
        }

        /// <summary>
        /// In local mode, opens the attachment with the program the shell associates with its file
        /// type. In network mode, it does this only when the SharingOverNet folder exists.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (ALTENIX.Properties.Settings.Default.ActiveNetShare == false)
            {
                try
                {
                    System.Diagnostics.Process.Start(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString());
                }
                catch { }
            }
            if (ALTENIX.Properties.Settings.Default.ActiveNetShare == true && Directory.Exists(ALTENIX.Properties.Settings.Default.SharingOverNet))
            {
                try
                {
                    // Downloads the bytes, writes them to SharingOverNet under the same file name
                    // (FileMode.Create replaces an existing copy), and opens that local copy.
                    byte[] bytes = (byte[])att.get_attach_over_net(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0];
                    MemoryStream mem = new MemoryStream();
                    mem.Write(bytes, 0, bytes.Length);
                    mem.Seek(0, SeekOrigin.Begin);
                    using (var fileStream = new FileStream(ALTENIX.Properties.Settings.Default.SharingOverNet + @"\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Create))
                    {
                        mem.CopyTo(fileStream);
                        fileStream.Flush();
                    }
                    System.Diagnostics.Process.Start(ALTENIX.Properties.Settings.Default.SharingOverNet + @"\" + dtAttach.Rows[positionAtt][0].ToString());
                    mem.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Prints a range of notes. The dialog shows column 0 of the first and last rows of dt as
        /// the available bounds.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية للاشعارات المدينة";
            frmPrintAll.get_printAll.ShowDialog();
            if (frmPrintAll.get_printAll.select == 1)
            {
                // printGroup and PrintMode are set before the first callPrint so that every print
                // in this run uses them.
                printGroup = true;
                PrintMode = "print";
                // Doubling single quotes keeps the typed number inside the quoted literal of the
                // DataTable filter. No match ends the run without printing.
                DataRow[] dr = dt.Select("RecNotNo = '" + frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                if (dr.Length == 0) return;
                // Column 10 of the matching row gives the one-based position. It is clamped to
                // between 1 and the row count before it becomes the zero-based position and the
                // note is loaded.
                txtPosition.Text = dr[0][10].ToString();
                try
                {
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
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_rec_not_no();
                    get_last_rec_not_deteles();
                }
                catch { }
                // A frozen starting note stops the run with a message and nothing is printed.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    callPrint();
                    // Clicks Next to load each following note and prints it. The loop stops when
                    // Next is disabled or when txtRecNotNo reaches the To value. For notes 5 to 8
                    // in order, 5 is printed first, then 6, 7 and 8, and at 8 the test 8 < 8 ends
                    // the loop. A frozen note met on the way stops the whole run.
                    while (btnNext.Enabled && Convert.ToInt32(txtRecNotNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                    {
                        btnNext.PerformClick();
                        if (lblPost.Text == "مجمّد")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        callPrint();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the special number, the current note id and the type "Rec" to
        /// gen.chk_sNo_inDelyIn. One message is shown for each returned row, naming the document
        /// number in its first column.
        /// </summary>
        void txtSno_Leave(object sender, EventArgs e)
        {
            System.Data.DataTable dt_ = new System.Data.DataTable();
            dt_ = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastRecNotID.Text, "Rec");
            for (int i = 0; i < dt_.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالسند رقم " + dt_.Rows[i][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the account search in mode 1, first storing any current tax account id in the
        /// AccID setting. On select 1, it copies cells 0 and 1 (id and name) and refreshes the
        /// options.
        /// </summary>
        void btnTax_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != "") ALTENIX.Properties.Settings.Default.AccID = txtTaxID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_option();
            }
        }

        void txtTax_Leave(object sender, EventArgs e)
        {
            chk_int(txtTax);
        }

        /// <summary>
        /// Validates the tax amount and reformats it with grouping. The number of decimals comes
        /// from the number of characters after "0." in the pattern, taken from column 18 of the
        /// owner's first row; if that cell held "00", 1234.5 becomes "1,234.50". If parsing fails
        /// or there is no owner row, the text is left as validated.
        /// </summary>
        void txtTaxAmunt_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTaxAmunt);
            try
            {
                txtTaxAmunt.Text = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTaxAmunt.Text)));
            }
            catch { }
        }

        /// <summary>
        /// Requires both a tax rate and a tax account and does nothing for an empty amount.
        /// </summary>
        void btnInsertTax_Click(object sender, EventArgs e)
        {
            if (txtTax.Text == "" || txtTaxID.Text == "")
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات الاشعارات المدينة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (txtAmount.Text == "") return;
            // When chkAddTax is checked, the amount is taken as tax-inclusive and the tax is
            // backed out: 115 at 15 percent becomes 115 / 1.15 = 100.
            if (chkAddTax.Checked) txtAmount.Text = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", (Convert.ToDouble(txtAmount.Text) / (1 + (Convert.ToDouble(txtTax.Text) / 100)))));
            // The tax is then the (possibly reduced) amount times the rate over 100. For the
            // example above, 100 × 0.15 = 15.
            txtTaxAmunt.Text = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", (Convert.ToDecimal(txtAmount.Text) * (Convert.ToDecimal(txtTax.Text) / 100))));


        }

        void btnOrgin_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.ShowDialog();
            if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select == 1)
            {
                // Takes the formatted value of column 1 of the chosen origin row, only when the
                // picker returns select 1.
                txtOrgin.Text = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        void btnTaxType_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
            if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
            {
                // Takes the formatted value of column 0 of the chosen tax type row, only on select
                // 1.
                txtTaxType.Text = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Every toggle passes the document number, the current date value and the new checked
        /// state to gen.DocPeriodAcive.
        /// </summary>
        void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
        }

    

        /// <summary>
        /// An id that the account search does not find is cleared together with its name, so an
        /// unknown tax account is not kept.
        /// </summary>
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            {
                txtTaxID.Clear();
                txtTaxName.Clear();
            }
        }

        /// <summary>
        /// Opens the password dialog in set mode for the current book and the "DebitNot" voucher
        /// type. It does nothing when no book number is entered.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword _Pass = new frmBookPassword();
            if (txtBookNo.Text == "") return;
            _Pass.SetPassord = true;
            _Pass.BookNo = txtBookNo.Text;
            _Pass.Voucher = "DebitNot";
            _Pass.ShowDialog();
        }

        /// <summary>
        /// Opens the fast report for "DebitNot" vouchers of the current book. It checks txtBook for
        /// emptiness but passes txtBookNo as the book.
        /// </summary>
        void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == "") return;
            frmFastReportVoucher frm_ = new frmFastReportVoucher();
            frm_.voucher = "DebitNot";
            frm_.book = txtBookNo.Text;
            frm_.RptNum1 = true;
            frm_.lblRbtTitle1.Text = "اشعار مدين";
            frm_.ShowDialog();
        }

        /// <summary>
        /// Rewinds the stream and reads it as ISO-8859-1 (code page 28591). That encoding maps each
        /// byte from 0 to 255 to exactly one character, so the binary TLV bytes pass into the
        /// string one for one. The false argument turns off byte-order-mark detection.
        /// </summary>
        public string ReadToEnd(MemoryStream BASE)
        {
            BASE.Position = 0;
            StreamReader SR = new StreamReader(BASE, Encoding.GetEncoding(28591), false);
            return SR.ReadToEnd();
        }
        /// <summary>
        /// Encodes the value as UTF-8, writes it as one tag-length-value record, and appends the
        /// record's characters to QRResult. QRResult only grows here, so records come out in call
        /// order on top of whatever the field already held.
        /// </summary>
        private void EnqryptQR(uint TagNum, string TagValue)
        {
            MemoryStream _TLV = new MemoryStream();
            byte[] Tag1Bytes = Encoding.UTF8.GetBytes(TagValue);
            TlvEncoding.WriteTlv(_TLV, TagNum, Tag1Bytes);
            QRResult += ReadToEnd(_TLV);
        }

    }
}
