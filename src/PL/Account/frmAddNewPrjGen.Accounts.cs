/*
 * Handles the account, attachment and numeric-field events of the project entry form. Each account
 * search button opens frmAccNameSearch, seeded through the shared AccID setting, and copies the
 * chosen row's ID and name into a pair of text boxes. Each Leave handler clears that pair when
 * rec.Search_acc_name finds no row for the typed ID. The attachment viewer loads the project's
 * attachment table into dtAttach through att.get_doc_attach, keeps the current row index in
 * positionAtt, and shows that row in pictureBox1 through get_att, while the four navigation
 * buttons and txtPositionAtt follow the index. Amount boxes are checked as decimals and
 * reformatted with a fraction pattern read from Point_DT, and rotate counts the quarter turns
 * applied to the shown image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

namespace ALTENIX.PL.Account
{
    public partial class frmAddNewPrjGen : Form
    {
        /// <summary>
        /// Opens the account search for the txtPrjAccID7/txtPrjAccName7 pair; every other search
        /// handler below follows these same steps with its own box pair and mode.
        /// </summary>
        private void btnSearchAcc1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            // Mode 1 is used for every txtPrjAccID box and mode 2 for every txtMainPrjAccID box in
            // this file; the search form decides what the value means.
            frm.mode = 1;
            // The current ID reaches the search form through the application-wide AccID setting.
            // When the box is empty, the setting keeps whatever an earlier search left there.
            // Nothing here saves the settings, so the value lives only in memory.
            if (this.txtPrjAccID7.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID7.Text;
            // ShowDialog blocks until the search form closes, so select and the grid's current row
            // are read only after the user has finished.
            frm.ShowDialog();
            // A select value of 1 signals that a row was chosen; any other value, such as closing
            // the dialog, leaves both boxes unchanged.
            if (frm.select == 1)
            {
                // Cell 0 of the current row supplies the ID and cell 1 the name, so the search
                // grid must keep the ID in its first column and the name in its second.
                txtPrjAccID7.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName7.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Same search steps, filling the txtPrjAccID8/txtPrjAccName8 pair with mode 1.
        /// </summary>
        private void btnSearchAcc2_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID8.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID8.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID8.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName8.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Same search steps for the txtPrjAccID9/txtPrjAccName9 pair, mode 1.
        /// </summary>
        private void btnSearchAcc3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID9.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID9.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID9.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName9.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Loads the attachment list for the project ID in txtPrjIID and shows the last attachment
        /// first. All four navigation buttons are disabled up front and turned on only by the
        /// checks below. Example: with 3 rows, positionAtt becomes 2 and the box shows 3. Then 3
        /// &lt; 3 fails, so Next and Last stay off, and 3 &gt; 1 holds, so Back and First come on.
        /// </summary>
        private void get_attch_doc()
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;
            dtAttach = att.get_doc_attach(this.txtPrjIID.Text);
            // With no rows positionAtt becomes -1; get_att then fails on Rows[-1] and its catch
            // shows the NoImage picture.
            positionAtt = dtAttach.Rows.Count - 1;
            txtPositionAtt.Text = (positionAtt + 1).ToString();
            // An empty list would otherwise display 0, so the box is forced to 1; with 0 rows both
            // checks below then fail and every navigation button stays disabled.
            if (txtPositionAtt.Text == "0")
                txtPositionAtt.Text = "1";

            // Next and Last are enabled only when rows exist beyond the displayed position.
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
            // get_att must run after positionAtt is set, because it reads the file name from
            // dtAttach at that index.
            get_att();
        }

        /// <summary>
        /// Shows the attachment at positionAtt in pictureBox1 and resets rotate, so btnRotate_Click
        /// starts again from the unrotated image. The file name in column 0 of the row is joined to
        /// the SharingFolder setting with a backslash.
        /// </summary>
        private void get_att()
        {
            // Cursor.Current is not restored here; WinForms resets it once the UI thread goes back
            // to processing messages.
            Cursor.Current = Cursors.WaitCursor;
            rotate = 0;
            try
            {
                Image attachment;
                // The whole file is read into memory first, so the file handle can be closed
                // before decoding and the shared file stays unlocked while it is displayed.
                long fileSize = new FileInfo(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString()).Length;//read size of file
                FileStream fileStream = new FileStream(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Open, FileAccess.Read);//read file to filestream
                byte[] buffer = new byte[fileSize];//set byte to size of file
                try
                {
                    // The read sits inside try/finally so the stream is closed even when reading
                    // throws; the exception still reaches the outer catch.
                    fileStream.Read(buffer, 0, (int)fileSize);//read binary of file
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
                // The bytes are wrapped in a MemoryStream because Bitmap decodes from a stream.
                MemoryStream memoryStream = new MemoryStream();
                memoryStream.Write(buffer, 0, (int)fileSize);
                memoryStream.Position = 0;
                // GDI+ needs the source stream to stay open for as long as a Bitmap built from it
                // lives. The decoded image is therefore copied into a new Bitmap that owns its
                // pixels, which lets the decoded one be disposed and the stream be closed right
                // after.
                using (Bitmap decoded = new Bitmap(memoryStream))
                    attachment = new Bitmap(decoded);
                memoryStream.Close();
                pictureBox1.Image = attachment;
            }
            catch
            {
                // Every failure lands here, such as a missing file, a file that is not an image,
                // or an index outside the table. NoImage is shown for an empty list. The
                // document_attachment icon is shown for a row whose file cannot be drawn, so
                // non-image documents still show an icon and can be opened by double-click.
                pictureBox1.Image = ALTENIX.Properties.Resources.NoImage;
                if (dtAttach.Rows.Count > 0)
                    pictureBox1.Image = ALTENIX.Properties.Resources.document_attachment;
            }
        }

        /// <summary>
        /// Rotates the shown attachment by a further quarter turn on each click. The file is
        /// reloaded from disk each time and turned by the total angle, not turned from the previous
        /// image. Example: the third click sets rotate to 3 and applies 270 degrees. The fourth
        /// sets it to 4, applies nothing, shows the unrotated file and resets rotate to 0, so the
        /// fifth click gives 90 degrees again.
        /// </summary>
        private void btnRotate_Click(object sender, EventArgs e)
        {
            rotate = rotate + 1;
            // Failures, for example with an empty list or a file that is not an image, are ignored
            // and the picture is left as it was.
            try
            {
                // Image.FromFile keeps the file open for as long as the returned Bitmap lives,
                // unlike the in-memory copy made in get_att.
                Bitmap bmp = (Bitmap)Image.FromFile(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString());
                if (rotate == 1)
                    bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                if (rotate == 2)
                    bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                if (rotate == 3)
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                // At 4 no rotation is applied, and the reset makes the cycle 90, 180, 270, 0.
                if (rotate > 3)
                {
                    rotate = 0;
                }
                pictureBox1.Image = bmp;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Repeats the steps of get_attch_doc, so attachments added since the list was last read
        /// are picked up, and jumps to the last one.
        /// </summary>
        private void btnRelodeAttach_Click(object sender, EventArgs e)
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;
            dtAttach = att.get_doc_attach(this.txtPrjIID.Text);
            positionAtt = dtAttach.Rows.Count - 1;
            txtPositionAtt.Text = (positionAtt + 1).ToString();
            if (txtPositionAtt.Text == "0")
                txtPositionAtt.Text = "1";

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
        /// Jumps to the first attachment; any exception in these steps is ignored.
        /// </summary>
        private void btnfirstestAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt = 0;
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();
                // With positionAtt at 0 the test compares 1 with 2, so it always holds and enables
                // Next and Last whatever the row count.
                if (Convert.ToInt32(txtPositionAtt.Text) <= positionAtt + 2)
                {
                    btnNextAtt.Enabled = true;
                    btnLastestAtt.Enabled = true;
                }
                get_att();
                // Back and First are disabled at position 0 because no earlier row exists.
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
        /// Steps back one attachment. Only the Back button being disabled at position 0 keeps
        /// positionAtt from going below zero.
        /// </summary>
        private void btnBackAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt = positionAtt - 1;
                // The box still holds the old position plus one, which equals the new positionAtt
                // plus two. While box and index agree, this test holds after every step back and
                // enables Next and Last.
                if (Convert.ToInt32(txtPositionAtt.Text) <= positionAtt + 2)
                {
                    btnNextAtt.Enabled = true;
                    btnLastestAtt.Enabled = true;
                }
                if (positionAtt == 0)
                {
                    btnBackAtt.Enabled = false;
                    btnfirstestAtt.Enabled = false;
                }
                // The box is updated before get_att, so the number shown matches the image being
                // loaded.
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();
                get_att();
            }
            catch
            { }
        }

        /// <summary>
        /// Steps forward one attachment. The box is incremented from its own text rather than
        /// recomputed from positionAtt, so the two agree only if they agreed before the click.
        /// </summary>
        private void btnNextAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt = positionAtt + 1;
                txtPositionAtt.Text = (Convert.ToInt32(txtPositionAtt.Text) + 1).ToString();
                if (positionAtt > 0)
                {
                    btnBackAtt.Enabled = true;
                    btnfirstestAtt.Enabled = true;
                }
                // Example: with 3 rows, moving from position 1 to 2 meets 2 >= 2 and disables Next
                // and Last.
                if (positionAtt >= dtAttach.Rows.Count - 1)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }
                // A second guard on the displayed number, for when the box has run past the row
                // count.
                if (Convert.ToInt32(txtPositionAtt.Text) > dtAttach.Rows.Count)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }
                get_att();
            }
            catch
            { }
        }

        /// <summary>
        /// Jumps to the last attachment. Because positionAtt is set to Rows.Count - 1, the test on
        /// the following lines always holds and Next and Last are always disabled.
        /// </summary>
        private void btnLastestAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt = dtAttach.Rows.Count - 1;
                txtPositionAtt.Text = (positionAtt + 1).ToString();
                // Back and First are enabled only when there is more than one row.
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
                // After the jump the box holds Rows.Count, so this test fails and leaves the
                // buttons as set above; with an empty list the box holds 0 and the test fails as
                // well.
                if (Convert.ToInt32(txtPositionAtt.Text) > dtAttach.Rows.Count)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the current attachment's file through the shell, which picks the program
        /// registered for its type; any error, including an empty list, is ignored.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(ALTENIX.Properties.Settings.Default.SharingFolder + @"\" + dtAttach.Rows[positionAtt][0].ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the attach dialog for this project, passing the project ID as both Doc and
        /// VoucherID and the fixed voucher type PrjRecord. dtAttach is not reloaded afterwards;
        /// btnRelodeAttach_Click does that.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmAddAttachToVoucher frm = new ALTENIX.PL.frmAddAttachToVoucher();
            frm.Doc = this.txtPrjIID.Text;
            frm.Voucher = "PrjRecord";
            frm.lblVoucher.Visible = false;
            frm.VoucherID = this.txtPrjIID.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the attachment list dialog for this project, with its label set to the project
        /// name.
        /// </summary>
        private void btngetAttach_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmGetAttachVoucher frm = new ALTENIX.PL.frmGetAttachVoucher();
            frm.doc = this.txtPrjIID.Text;
            frm.lblVoucher.Text = this.txtPrjName.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// Clears the txtPrjAccID2 ID and its name box when rec.Search_acc_name returns no row for
        /// the typed ID. A found ID does not update the name box here. Every Leave handler below
        /// repeats this check for its own pair.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID2.Text).Rows.Count == 0)
            {
                txtPrjAccID2.Clear();
                txtPrjAccName2.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID7 pair filled by btnSearchAcc1_Click.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID7.Text).Rows.Count == 0)
            {
                txtPrjAccID7.Clear();
                txtPrjAccName7.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID8 pair filled by btnSearchAcc2_Click.
        /// </summary>
        private void txtAccID2_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID8.Text).Rows.Count == 0)
            {
                txtPrjAccID8.Clear();
                txtPrjAccName8.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID9 pair filled by btnSearchAcc3_Click.
        /// </summary>
        private void txtAccID3_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID9.Text).Rows.Count == 0)
            {
                txtPrjAccID9.Clear();
                txtPrjAccName9.Clear();
            }
        }

        /// <summary>
        /// Search for the txtMainPrjAccID1/txtMainPrjAccName1 pair, using mode 2 like every
        /// txtMainPrjAccID search.
        /// </summary>
        private void btnSearchAcc4_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID1.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID1.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName1.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }
        /// <summary>
        /// Fills the txtPrjAccID3/txtPrjAccName3 pair with mode 1.
        /// </summary>
        private void btnSearchAcc5_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID3.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID3.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID3.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName3.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtPrjAccID4/txtPrjAccName4 pair with mode 1.
        /// </summary>
        private void btnSearchAcc6_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID4.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID4.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID4.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName4.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtPrjAccID10/txtPrjAccName10 pair with mode 1.
        /// </summary>
        private void btnSearchAcc7_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID10.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID10.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID10.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName10.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtPrjAccID12/txtPrjAccName12 pair with mode 1.
        /// </summary>
        private void btnSearchAcc8_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID12.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID12.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID12.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName12.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtPrjAccID13/txtPrjAccName13 pair with mode 1.
        /// </summary>
        private void btnSearchAcc9_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID13.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID13.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID13.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName13.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID2/txtMainPrjAccName2 pair with mode 2.
        /// </summary>
        private void btnSearchAcc10_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID2.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID2.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID2.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName2.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID3/txtMainPrjAccName3 pair with mode 2.
        /// </summary>
        private void btnSearchAcc11_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID3.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID3.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID3.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName3.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID4/txtMainPrjAccName4 pair with mode 2.
        /// </summary>
        private void btnSearchAcc12_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID4.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID4.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID4.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName4.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID5/txtMainPrjAccName5 pair with mode 2.
        /// </summary>
        private void btnSearchAcc13_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID5.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID5.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID5.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName5.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID6/txtMainPrjAccName6 pair with mode 2.
        /// </summary>
        private void btnSearchAcc14_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID6.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID6.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID6.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName6.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtPrjAccID3 pair filled by btnSearchAcc5_Click.
        /// </summary>
        private void txtAccID4_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtPrjAccID3.Text).Rows.Count == 0)
            {
                txtPrjAccID3.Clear();
                txtPrjAccName3.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID4 pair filled by btnSearchAcc6_Click.
        /// </summary>
        private void txtAccID5_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID4.Text).Rows.Count == 0)
            {
                txtPrjAccID4.Clear();
                txtPrjAccName4.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID10 pair filled by btnSearchAcc7_Click.
        /// </summary>
        private void txtAccID6_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID10.Text).Rows.Count == 0)
            {
                txtPrjAccID10.Clear();
                txtPrjAccName10.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID12 pair filled by btnSearchAcc8_Click.
        /// </summary>
        private void txtAccID7_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID12.Text).Rows.Count == 0)
            {
                txtPrjAccID12.Clear();
                txtPrjAccName12.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID13 pair filled by btnSearchAcc9_Click.
        /// </summary>
        private void txtAccID8_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID13.Text).Rows.Count == 0)
            {
                txtPrjAccID13.Clear();
                txtPrjAccName13.Clear();
            }
        }

      


        /// <summary>
        /// Checks the txtMainPrjAccID1 pair filled by btnSearchAcc4_Click.
        /// </summary>
        private void txtMainPrjAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID1.Text).Rows.Count == 0)
            {
                txtMainPrjAccID1.Clear();
                txtMainPrjAccName1.Clear();
            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID2 pair filled by btnSearchAcc10_Click.
        /// </summary>
        private void txtAccID9_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID2.Text).Rows.Count == 0)
            {
                txtMainPrjAccID2.Clear();
                txtMainPrjAccName2.Clear();
            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID3 pair filled by btnSearchAcc11_Click.
        /// </summary>
        private void txtAccID10_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID3.Text).Rows.Count == 0)
            {
                txtMainPrjAccID3.Clear();
                txtMainPrjAccName3.Clear();
            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID4 pair filled by btnSearchAcc12_Click.
        /// </summary>
        private void txtAccID11_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID4.Text).Rows.Count == 0)
            {
                txtMainPrjAccID4.Clear();
                txtMainPrjAccName4.Clear();
            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID5 pair filled by btnSearchAcc13_Click.
        /// </summary>
        private void txtAccID12_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID5.Text).Rows.Count == 0)
            {
                txtMainPrjAccID5.Clear();
                txtMainPrjAccName5.Clear();
            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID6 pair filled by btnSearchAcc14_Click.
        /// </summary>
        private void txtAccID13_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID6.Text).Rows.Count == 0)
            {
                txtMainPrjAccID6.Clear();
                txtMainPrjAccName6.Clear();
            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID7/txtMainPrjAccName7 pair with mode 2.
        /// </summary>
        private void btnSearchAcc15_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID7.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID7.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID7.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName7.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID7 pair filled by btnSearchAcc15_Click.
        /// </summary>
        private void txtAccID14_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID7.Text).Rows.Count == 0)
            {
                txtMainPrjAccID7.Clear();
                txtMainPrjAccName7.Clear();
            }
        }

        /// <summary>
        /// Fills the txtPrjAccID14/txtPrjAccName14 pair with mode 1.
        /// </summary>
        private void btnSearchAcc16_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID14.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID14.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID14.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName14.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtPrjAccID14 pair filled by btnSearchAcc16_Click.
        /// </summary>
        private void txtAccID15_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID14.Text).Rows.Count == 0)
            {
                txtPrjAccID14.Clear();
                txtPrjAccName14.Clear();
            }
        }

        /// <summary>
        /// Fills the txtPrjAccID5/txtPrjAccName5 pair with mode 1.
        /// </summary>
        private void btnSearchAcc17_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID5.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID5.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID5.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName5.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Fills the txtPrjAccID6/txtPrjAccName6 pair with mode 1.
        /// </summary>
        private void btnSearchAcc18_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID6.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID6.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID6.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName6.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtPrjAccID5 pair filled by btnSearchAcc17_Click.
        /// </summary>
        private void txtAccID16_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID5.Text).Rows.Count == 0)
            {
                txtPrjAccID5.Clear();
                txtPrjAccName5.Clear();
            }
        }

        /// <summary>
        /// Checks the txtPrjAccID6 pair filled by btnSearchAcc18_Click.
        /// </summary>
        private void txtAccID17_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID6.Text).Rows.Count == 0)
            {
                txtPrjAccID6.Clear();
                txtPrjAccName6.Clear();
            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID8/txtMainPrjAccName8 pair with mode 2.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID8.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID8.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID8.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName8.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID8 pair filled by button1_Click.
        /// </summary>
        private void txtAccID18_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID8.Text).Rows.Count == 0)
            {
                txtMainPrjAccID8.Clear();
                txtMainPrjAccName8.Clear();
            }
        }

        /// <summary>
        /// Fills the txtPrjAccID11/txtPrjAccName11 pair with mode 1.
        /// </summary>
        private void btnSearchAcc19_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID11.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID11.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID11.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName11.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtPrjAccID11 pair filled by btnSearchAcc19_Click.
        /// </summary>
        private void txtAccID19_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID11.Text).Rows.Count == 0)
            {
                txtPrjAccID11.Clear();
                txtPrjAccName11.Clear();
            }
        }

        /// <summary>
        /// Fills the txtPrjAccID1/txtPrjAccName1 pair with mode 1.
        /// </summary>
        private void btnSearchAcc20_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID1.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID1.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName1.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtPrjAccID1 pair filled by btnSearchAcc20_Click.
        /// </summary>
        private void txtAccID20_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID1.Text).Rows.Count == 0)
            {
                txtPrjAccID1.Clear();
                txtPrjAccName1.Clear();
            }
        }

        /// <summary>
        /// Accepts only a decimal in txtValue and reformats it with group separators. chk_numiric
        /// must run first because it clears text that is not a number. Convert.ToDecimal then
        /// throws on the empty box, the catch swallows it, and the box stays empty.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtValue);

            try
            {
                // The text in column 18 of Point_DT's first row becomes the fraction part of a
                // custom format. For example, if it held 00, the format is {0:#,0.00} and 1234.5
                // shows as 1,234.50 under a culture with comma grouping and a dot decimal. Parsing
                // and formatting both follow the current culture.
                txtValue.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtValue.Text)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the box when its text does not parse as a decimal under the current culture and
        /// leaves valid text untouched. The default style accepts group separators, so a value
        /// already shown as 1,234.50 passes again on the next Leave.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal result;
            bool isNumeric = decimal.TryParse(txt.Text, out result);
            if (!isNumeric)
                txt.Clear();
        }

        /// <summary>
        /// Same decimal check and formatting as txtValue_Leave, applied to txtAdvPayment.
        /// </summary>
        private void txtAdvPayment_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAdvPayment);
            try
            {
                txtAdvPayment.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAdvPayment.Text)));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears the box unless its text parses as an Int32. The default integer style rejects
        /// decimals and group separators, so 3.5, 1,000 and anything above 2147483647 are all
        /// removed.
        /// </summary>
        private void chk_Int(TextBox txt)
        {
            int result;
            bool isNumeric = int.TryParse(txt.Text, out result);
            if (!isNumeric)
                txt.Clear();
        }

        /// <summary>
        /// The stage number is only checked as an integer and is not reformatted.
        /// </summary>
        private void txtStageNo_Leave(object sender, EventArgs e)
        {
            chk_Int(txtStageNo);
        }

        /// <summary>
        /// Same decimal check and formatting, applied to txtPrevPrec.
        /// </summary>
        private void txtPrevPrec_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrevPrec);
            try
            {
                txtPrevPrec.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPrevPrec.Text)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the txtMainPrjAccID9/txtMainPrjAccName9 pair with mode 2.
        /// </summary>
        private void btnSearchAcc25_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 2;
            if (this.txtMainPrjAccID9.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtMainPrjAccID9.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtMainPrjAccID9.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainPrjAccName9.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtMainPrjAccID9 pair filled by btnSearchAcc25_Click.
        /// </summary>
        private void txtAccID25_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtMainPrjAccID9.Text).Rows.Count == 0)
            {
                txtMainPrjAccID9.Clear();
                txtMainPrjAccName9.Clear();
            }
        }

        /// <summary>
        /// Fills the txtPrjAccID15/txtPrjAccName15 pair with mode 1.
        /// </summary>
        private void btnSearchAcc26_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (this.txtPrjAccID15.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID15.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtPrjAccID15.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName15.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();


            }
        }

        /// <summary>
        /// Checks the txtPrjAccID15 pair filled by btnSearchAcc26_Click.
        /// </summary>
        private void txtAccID26_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(this.txtPrjAccID15.Text).Rows.Count == 0)
            {
                txtPrjAccID15.Clear();
                txtPrjAccName15.Clear();
            }
        }

        /// <summary>
        /// Opens the project group picker and, when a row is chosen, shows the first cell's
        /// formatted text on the button itself. prjAsmID receives the chosen row's grid index as a
        /// string, not a cell value. For example, choosing the third row gives 2, and a blank first
        /// cell gives an empty string.
        /// </summary>
        private void btnPrjGroup_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmPrjAsmName frm = new ALTENIX.PL.Account.frmPrjAsmName();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                btnPrjGroup.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                if (frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString().Trim() != "")
                    prjAsmID = frm.dataGridView1.CurrentRow.Index.ToString();
                else
                    prjAsmID = "";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null, so it is checked before disposing; the form's controls are
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
