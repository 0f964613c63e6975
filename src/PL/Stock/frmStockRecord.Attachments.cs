/*
 * Backs the stock item card with input checks for price, unit, limit and size boxes, unit and tax
 * pickers, an attachment viewer, automatic product code generation, account lookups, and launchers
 * for statements and barcode printing. The attachment viewer shares three fields: dtAttach (the
 * attachment rows for txtID), positionAtt (the zero-based row shown) and rotate (the quarter-turn
 * counter). get_attch_doc or the reload button fills dtAttach and points at the last row, the
 * navigation buttons move positionAtt, and each move calls get_att. get_att loads the picture on a
 * worker thread and hands it back to the UI thread through show_att. Most numeric boxes are
 * checked on Leave by chk_numiric, chk_numiricAutoPrice or chk_Int, which clear text that does not
 * parse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Threading;
using System.Data;
using FastReport;

using ALTENIX.BL;
using ALTENIX.PL.Account;
using System.Diagnostics;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockRecord : Form
    {
        /// <summary>
        /// Clears the box when its text does not parse as a decimal under the current culture, so a
        /// box only ever keeps a number or nothing. Empty text fails to parse too, so clearing an
        /// empty box is harmless. With grouping allowed by the default decimal parse, "1,250.5" is
        /// kept as typed and is not reformatted.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal x;
            var r = decimal.TryParse(txt.Text, out x);
            if (r == false)
            {
                txt.Clear(); return;
            }
        }
        /// <summary>
        /// Each price, unit value, limit and size box below has a Leave handler that only forwards
        /// itself to chk_numiric, so bad input is cleared as soon as focus moves away.
        /// </summary>
        private void txtPrice2Unit1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice2Unit1);
        }

        private void txtPrice3Unit1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice3Unit1);
        }

        private void txtPrice4Unit1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice4Unit1);

        }

        private void txtPrice5Unit1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice5Unit1);
        }

        private void txtPrice1Unit2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice1Unit2);
        }

        private void txtPrice2Unit2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice2Unit2);
        }

        private void txtPrice3Unit2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice3Unit2);
        }

        private void txtPrice4Unit2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice4Unit2);
        }

        private void txtPrice5Unit2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice5Unit2);
        }

        /// <summary>
        /// Opens the unit list as a modal dialog. A unit is taken only when the dialog reports
        /// select == 1, and then the first cell of its current row is copied into every label and
        /// button that names the third unit.
        /// </summary>
        private void btnUnit3_Click(object sender, EventArgs e)
        {
            try
            {
                frmUnit fm = new frmUnit();
                fm.ShowDialog();
                if (fm.select == 1)
                {
                    // Any exception, for example a dialog closed with no current row, is swallowed
                    // by the empty catch below, and the labels keep their previous text.
                    lblUnit33.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit36.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnUnit3.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnTherdUnit.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit3InPrice.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit3Qty.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                }
            }
            catch
            { }

        }

        /// <summary>
        /// Does the same as btnUnit3_Click from the other third-unit button, but lblUnit3Qty is not
        /// among the controls it updates.
        /// </summary>
        private void btnTherdUnit_Click(object sender, EventArgs e)
        {
            try
            {
                frmUnit fm = new frmUnit();
                fm.ShowDialog();
                if (fm.select == 1)
                {
                    btnUnit3.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit33.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit36.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnTherdUnit.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit3InPrice.Text = fm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The unit ratio boxes for two units can be edited only while this option is checked and
        /// en equals 1. In every other case, including unchecking, both boxes are disabled.
        /// </summary>
        private void rdb2UnitsRel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdb2UnitsRel.Checked == true && en == 1)
            {
                txtUnitVal12.Enabled = true;
                txtUnitVal22.Enabled = true;

            }
            else
            {
                txtUnitVal12.Enabled = false;
                txtUnitVal22.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the two-unit option, applied to the ratio boxes used for the three-unit
        /// relation.
        /// </summary>
        private void rdb3UnitsRel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdb3UnitsRel.Checked == true && en == 1)
            {
                txtUnitVal23.Enabled = true;
                txtUnitVal33.Enabled = true;
            }
            else
            {
                txtUnitVal23.Enabled = false;
                txtUnitVal33.Enabled = false;
            }
        }

        private void txtPrice1Unit3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice1Unit3);
        }

        private void txtPrice2Unit3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice2Unit3);
        }

        private void txtPrice3Unit3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice3Unit3);
        }

        private void txtPrice4Unit3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice4Unit3);
        }

        private void txtPrice5Unit3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice5Unit3);
        }

        /// <summary>
        /// The unit ratio boxes share the decimal check, so a ratio such as "12" or "0.5" is kept
        /// and "abc" is cleared.
        /// </summary>
        private void txtUnitVal23_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtUnitVal23);
        }

        private void txtUnitVal33_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtUnitVal33);
        }

        /// <summary>
        /// Loads the attachment list for the current record, starts the viewer on the newest row,
        /// which is the last one, sets the navigation buttons, and starts the image load.
        /// </summary>
        private void get_attch_doc()
        {
            // All four navigation buttons are disabled first, so only the checks below turn any of
            // them back on.
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            dtAttach = att.get_doc_attach(txtID.Text);
            // With 3 rows this gives positionAtt 2 and shows "3". With no rows positionAtt becomes
            // -1 and the box would read "0".
            positionAtt = dtAttach.Rows.Count - 1;
            txtPositionAtt.Text = (positionAtt + 1).ToString();
            // The box never shows "0". For an empty list it reads "1", and both checks below then
            // fail (1 < 0 and 1 > 1), so every navigation button stays disabled.
            if (txtPositionAtt.Text == "0") txtPositionAtt.Text = "1";


            // The box holds the 1-based index, so Next and Last can be used only when rows remain
            // after the one shown. Since the load starts at the last row, this branch is only
            // reached if the count changes in between.
            if (Convert.ToInt32(txtPositionAtt.Text) < dtAttach.Rows.Count)
            {
                btnNextAtt.Enabled = true;
                btnLastestAtt.Enabled = true;
            }
            // Back and First are enabled whenever the shown row is not the first one. With 3 rows
            // the box reads "3", and 3 > 1 turns them on.
            if (Convert.ToInt32(txtPositionAtt.Text) > 1)
            {
                btnBackAtt.Enabled = true;
                btnfirstestAtt.Enabled = true;
            }
            get_att();

        }
        /// <summary>
        /// Sets the wait cursor and runs get_att1 on a new thread, so the UI stays responsive while
        /// a file is read from the share or fetched from the database. Each call starts its own
        /// thread, and show_att decides which result is finally shown.
        /// </summary>
        private void get_att()
        {
            Cursor.Current = Cursors.WaitCursor;
            Thread dlg = new Thread(new ThreadStart(get_att1));
            dlg.Start();
        }

        /// <summary>
        /// Runs on the worker thread started by get_att. It snapshots the viewer state, reads the
        /// attachment bytes either from the shared folder or through att.get_attach_over_net,
        /// decodes them into a Bitmap, and passes the result to show_att together with the
        /// snapshot.
        /// </summary>
        private void get_att1()
        {
            int pos = 0;
            DataTable dt = null;
            // The fields are read and the picture box is touched on the UI thread. pos and dt are
            // captured here so the rest of this method works on one consistent position and table,
            // even if the user navigates again meanwhile.
            this.Invoke((MethodInvoker)delegate
            {
                pictureBox1.Image = Properties.Resources.LoadingImage;
                pos = positionAtt;
                dt = dtAttach;
                // Each new load resets the rotation counter, so the first rotate click after
                // navigating turns the picture by 90 degrees.
                rotate = 0;
            });

            Cursor.Current = Cursors.WaitCursor;
            // When ActiveNetShare is off, the file is read directly from SharingFolder joined with
            // the file name in column 0 of the row.
            if (Properties.Settings.Default.ActiveNetShare == false)
            {
                try
                {
                    long FileSize;
                    Image _img;



                    // The whole file is read into a buffer of its exact length and the file stream
                    // is closed before decoding, so the file is not held open while the image is
                    // in use.
                    FileSize = new System.IO.FileInfo(Properties.Settings.Default.SharingFolder + "\\" + dt.Rows[pos][0].ToString()).Length;
                    System.IO.FileStream oFileStream = new System.IO.FileStream(Properties.Settings.Default.SharingFolder + "\\" + dt.Rows[pos][0].ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    byte[] buffer = new byte[FileSize];
                    try
                    {
                        oFileStream.Read(buffer, 0, (int)FileSize);
                    }
                    finally
                    {
                        oFileStream.Close();
                        oFileStream.Dispose();
                    }

                    System.IO.MemoryStream tmpStream = new System.IO.MemoryStream();
                    tmpStream.Write(buffer, 0, (int)FileSize);
                    tmpStream.Seek(0, System.IO.SeekOrigin.Begin);

                    // GDI+ needs the source stream of a Bitmap to stay open for the Bitmap's life.
                    // Copying into a new Bitmap detaches the image from tmpStream, so the stream
                    // can be closed right after.
                    using (Image img = new Bitmap(tmpStream))
                        _img = new Bitmap(img);

                    tmpStream.Close();
                    show_att(pos, dt, _img);

                }
                catch
                {
                    // On any failure, for example a missing file or bytes that are not an image, a
                    // generic document icon is shown when rows exist. NoImage is shown when the
                    // table is empty, and that includes the pos = -1 case of an empty list.
                    show_att(pos, dt, dt != null && dt.Rows.Count > 0 ? Properties.Resources.document_attachment : Properties.Resources.NoImage);
                }
            }

            // When ActiveNetShare is on, the bytes come from the first cell of the first row
            // returned by att.get_attach_over_net. The lookup key is still built from
            // SharingFolder plus the file name.
            if (Properties.Settings.Default.ActiveNetShare == true)
            {
                try
                {
                    Byte[] rdr = (Byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dt.Rows[pos][0].ToString()).Rows[0][0];
                    System.IO.MemoryStream m = new System.IO.MemoryStream();
                    m.Write(rdr, 0, rdr.Length);
                    m.Seek(0, System.IO.SeekOrigin.Begin);
                    Image netImg;
                    // Image.FromStream is copied into a new Bitmap for the same reason as above,
                    // which is why m can be closed after show_att.
                    using (Image img = Image.FromStream(m))
                        netImg = new Bitmap(img);
                    show_att(pos, dt, netImg);
                    m.Close();
                }
                catch
                {
                    show_att(pos, dt, dt != null && dt.Rows.Count > 0 ? Properties.Resources.document_attachment : Properties.Resources.NoImage);
                }
            }
        }

        /// <summary>
        /// Hands a decoded image to the picture box on the UI thread.
        /// </summary>
        private void show_att(int pos, DataTable dt, Image img)
        {
            // A card closed while its attachment loads has nothing left to show it in.
            if (IsDisposed || !IsHandleCreated) return;
            this.Invoke((MethodInvoker)delegate
            {
                // The image is shown only if the viewer still points at the same row of the same
                // table that was captured. A slow load for an earlier position, or for a list that
                // has since been reloaded, is dropped and cannot overwrite a newer picture.
                if (pos == positionAtt && dt == dtAttach)
                    pictureBox1.Image = img;
            });
        }

        /// <summary>
        /// Opens the modal add-attachment dialog for this record, tagged with the voucher type
        /// "PrdRecord" and with the record ID as both Doc and VoucherID. The viewer here is not
        /// refreshed afterwards; btnRelodeAttach_Click does that.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            frmAddAttachToVoucher fm = new frmAddAttachToVoucher();
            fm.Doc = txtID.Text;
            fm.Voucher = "PrdRecord";
            fm.lblVoucher.Visible = false;
            fm.VoucherID = txtID.Text;
            fm.ShowDialog();
        }

        /// <summary>
        /// Opens the attachment list dialog for this record and titles it with the product code and
        /// Arabic name joined by a space.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = txtID.Text;
            f.lblVoucher.Text = txtProductCode.Text + " " + txtProductName.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Rotates the shown attachment by quarter turns. Every click reloads the original file
        /// from SharingFolder, so angles do not add up: clicks 1, 2 and 3 show 90, 180 and 270
        /// degrees from the original, and click 4 shows the file unrotated.
        /// </summary>
        private void btnRotate_Click(object sender, EventArgs e)
        {

            // rotate is incremented before any check. On the fourth click it reaches 4, no turn
            // applies, and it is reset to 0, so the cycle starts again at 90 degrees.
            rotate++;
            try
            {
                // The file is always read from the local share path, even when ActiveNetShare is
                // on. Any failure here is swallowed and the picture box keeps its current image.
                Bitmap bitmap = (Bitmap)Image.FromFile(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());

                if (rotate == 1)
                    bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                if (rotate == 2)
                    bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                if (rotate == 3)
                    bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                if (rotate > 3)
                {
                    rotate = 0;
                }
                pictureBox1.Image = bitmap;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs the same steps as get_attch_doc: requery the attachments of txtID, jump to the last
        /// row, reset the navigation buttons and start loading the image.
        /// </summary>
        private void btnRelodeAttach_Click(object sender, EventArgs e)
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            dtAttach = att.get_doc_attach(txtID.Text);
            positionAtt = dtAttach.Rows.Count - 1;
            txtPositionAtt.Text = (positionAtt + 1).ToString();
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
        /// Moves to the first attachment. The image load starts before the Back and First buttons
        /// are disabled, and since the load runs on its own thread the order does not delay the
        /// buttons.
        /// </summary>
        private void btnfirstestAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt = 0;
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();

                // Here the box reads "1" and positionAtt is 0, so the test is !(1 > 2), which is
                // always true. Next and Last are enabled whenever First is used.
                if (!(Convert.ToInt32(txtPositionAtt.Text) > positionAtt + 2))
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
            { }
        }

        /// <summary>
        /// Moves one attachment back. Back is enabled only when positionAtt is above 0, so the
        /// decrement does not go below the first row through normal use.
        /// </summary>
        private void btnBackAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt--;
                // The box still holds the old 1-based index, which equals the new positionAtt plus
                // 2. The test therefore always passes and Next and Last are enabled. From row 3 of
                // 3: positionAtt becomes 1, 3 > 3 is false, and the buttons are turned on.
                if (!(Convert.ToInt32(txtPositionAtt.Text) > positionAtt + 2))
                {
                    btnNextAtt.Enabled = true;
                    btnLastestAtt.Enabled = true;
                }
                if (positionAtt == 0)
                {
                    btnBackAtt.Enabled = false;
                    btnfirstestAtt.Enabled = false;

                }
                // The box is updated only after the button checks above, because those checks rely
                // on its old value.
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();
                get_att();

            }
            catch
            { }
        }

        /// <summary>
        /// Jumps to the newest attachment, the last row of dtAttach.
        /// </summary>
        private void btnLastestAtt_Click(object sender, EventArgs e)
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

                // positionAtt now equals the row count minus 1, so this test always holds and Next
                // and Last are always disabled here. The check on the box text after get_att only
                // matters if the text were larger than the row count.
                if (!(positionAtt < dtAttach.Rows.Count - 1))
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
            { }
        }

        /// <summary>
        /// Moves one attachment forward. The box is increased from its own text rather than rebuilt
        /// from positionAtt, so the two stay in step only while no other code changes the box.
        /// </summary>
        private void btnNextAtt_Click(object sender, EventArgs e)
        {

            try
            {
                positionAtt++;
                // Example with 3 rows: going from the first row, positionAtt becomes 1 and the box
                // becomes "2". Back and First are enabled because 1 > 0.
                txtPositionAtt.Text = (Convert.ToInt32(txtPositionAtt.Text) + 1).ToString();
                if (positionAtt > 0)
                {
                    btnBackAtt.Enabled = true;
                    btnfirstestAtt.Enabled = true;
                }

                // Next and Last are disabled on reaching the last row. With 3 rows, moving to
                // positionAtt 2 gives !(2 < 2), which turns them off.
                if (!(positionAtt < dtAttach.Rows.Count - 1))
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;

                }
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
        /// Opens the shown attachment in the program the system associates with its file type.
        /// Errors are swallowed in both modes.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (Properties.Settings.Default.ActiveNetShare == false)
            {
                try
                {
                    // In local mode the file is opened straight from SharingFolder.
                    Process.Start(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());

                }
                catch
                { }

            }
            if (Properties.Settings.Default.ActiveNetShare == true)
            {

                // In network mode nothing happens unless the SharingOverNet folder exists, because
                // the downloaded copy is written there.
                if (Directory.Exists(Properties.Settings.Default.SharingOverNet) == true)
                {
                    try
                    {
                        // The bytes are fetched with the same SharingFolder-based key as get_att1.
                        // They are written under SharingOverNet with the same file name, and the
                        // file is then opened from that copy.
                        Byte[] rdr = (Byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0];
                        System.IO.MemoryStream m = new System.IO.MemoryStream();
                        m.Write(rdr, 0, rdr.Length);
                        m.Seek(0, System.IO.SeekOrigin.Begin);

                        // FileMode.Create replaces any earlier copy with the same name. The using
                        // block flushes and closes the file before Process.Start opens it.
                        using (FileStream fs = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Create))
                        {
                            m.CopyTo(fs);
                            fs.Flush();
                        }

                        Process.Start(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString());
                        m.Close();
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// The minimum and maximum stock boxes use the same decimal check as the prices.
        /// </summary>
        private void txtmin1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtmin1);
        }

        private void txtmin2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtmin2);
        }

        private void txtmin3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtmin3);
        }

        private void txtmax1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtmax1);
        }

        private void txtmax2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtmax2);
        }

        private void txtmax3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtmax3);
        }

        /// <summary>
        /// Opens the tax type list. When the dialog reports select == 1, the formatted text of the
        /// first cell of its current row becomes the button's caption.
        /// </summary>
        private void btnTaxType_Click(object sender, EventArgs e)
        {
            frmTaxType fm = new frmTaxType();
            fm.ShowDialog();
            if (fm.select == 1)
                btnTaxType.Text = fm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();

        }

        /// <summary>
        /// Builds a product code from up to six numeric segments. Segments 1 to 5 are offset by the
        /// stored index of the key chosen on btnKey1 to btnKey5. Segment 6 is a running number
        /// taken from the last code stored under that key combination. Digit counts and the
        /// separator come from the key settings row.
        /// </summary>
        private void AutoCoding()
        {

            // Each key is looked up by its level ("1" to "5") and its caption. If the lookup
            // returns no rows, the matching rowIndex field keeps whatever value it held before.
            if (str.get_key_index("1", btnKey1.Text).Rows.Count > 0)
                rowIndex1 = Convert.ToInt32(str.get_key_index("1", btnKey1.Text).Rows[0][0]);

            if (str.get_key_index("2", btnKey2.Text).Rows.Count > 0)
                rowIndex2 = Convert.ToInt32(str.get_key_index("2", btnKey2.Text).Rows[0][0]);

            if (str.get_key_index("3", btnKey3.Text).Rows.Count > 0)
                rowIndex3 = Convert.ToInt32(str.get_key_index("3", btnKey3.Text).Rows[0][0]);

            if (str.get_key_index("4", btnKey4.Text).Rows.Count  > 0)
                rowIndex4 = Convert.ToInt32(str.get_key_index("4", btnKey4.Text).Rows[0][0]);

            if (str.get_key_index("5", btnKey5.Text).Rows.Count > 0)
                rowIndex5 = Convert.ToInt32(str.get_key_index("5", btnKey5.Text).Rows[0][0]);

            txtProductCode.Clear();

            txtDgtValue1.Clear();
            txtDgtValue2.Clear();
            txtDgtValue3.Clear();
            txtDgtValue4.Clear();
            txtDgtValue5.Clear();
            txtDgtValue6.Clear();
            // Columns 5 to 10 of the first key settings row hold the digit counts of the six
            // segments, and column 11 holds the separator text placed after segments 1 to 5.
            txtDgt1.Text = str.get_key_name().Rows[0][5].ToString();
            txtDgt2.Text = str.get_key_name().Rows[0][6].ToString();
            txtDgt3.Text = str.get_key_name().Rows[0][7].ToString(); 
            txtDgt4.Text = str.get_key_name().Rows[0][8].ToString();
            txtDgt5.Text = str.get_key_name().Rows[0][9].ToString();
            txtDgt6.Text = str.get_key_name().Rows[0][10].ToString();
            txtChar.Text = str.get_key_name().Rows[0][11].ToString();
            int j = 0;
            // Each loop builds a string of zeros as long as the segment's digit count, for example
            // "000" for 3. It is used as a custom numeric format that pads with leading zeros. A
            // count of 0 leaves the string empty, and that segment is skipped below.
            for (j = 0; j < Convert.ToInt32(txtDgt1.Text); j++)
            {
                txtDgtValue1.Text += "0";
            }


            int i = 0;
            for (i = 0; i < Convert.ToInt32(txtDgt2.Text); i++)
            {
                txtDgtValue2.Text += "0";
            }

            int m = 0;
            for (m = 0; m < Convert.ToInt32(txtDgt3.Text); m++)
            {
                txtDgtValue3.Text += "0";
            }
            int n = 0;
            for (n = 0; n < Convert.ToInt32(txtDgt4.Text); n++)
            {
                txtDgtValue4.Text += "0";
            }
            int l = 0;
            for (l = 0; l < Convert.ToInt32(txtDgt5.Text); l++)
            {
                txtDgtValue5.Text += "0";
            }
            int o = 0;
            for (o = 0; o < Convert.ToInt32(txtDgt6.Text); o++)
            {
                txtDgtValue6.Text += "0";
            }

            // Only segments with a nonzero digit count are added. The segments are appended in
            // order and each is followed by the separator.
            if (txtDgtValue1.Text != string.Empty)
            {
                // The zero string converts to 0, so the value is just the row index. With
                // rowIndex1 = 7 and format "000", the text is "007" followed by the separator. A
                // value with more digits than the format, such as 1234, still prints in full as
                // "1234".
                val1 = Convert.ToInt32(txtDgtValue1.Text) + rowIndex1;
                txtProductCode.Text += val1.ToString(txtDgtValue1.Text) + (txtChar.Text);
            }
            if (txtDgtValue2.Text != string.Empty)
            {
                val2 = Convert.ToInt32(txtDgtValue2.Text) + rowIndex2;
                txtProductCode.Text += val2.ToString(txtDgtValue2.Text) + (txtChar.Text);

            }
            if (txtDgtValue3.Text != string.Empty)
            {
                val3 = Convert.ToInt32(txtDgtValue3.Text) + rowIndex3;
                txtProductCode.Text += val3.ToString(txtDgtValue3.Text) + (txtChar.Text);
            }
            if (txtDgtValue4.Text != string.Empty)
            {
                val4 = Convert.ToInt32(txtDgtValue4.Text) + rowIndex4;
                txtProductCode.Text += val4.ToString(txtDgtValue4.Text) + (txtChar.Text);
            }

            if (txtDgtValue5.Text != string.Empty)
            {
                val5 = Convert.ToInt32(txtDgtValue5.Text) + rowIndex5;
                txtProductCode.Text += val5.ToString(txtDgtValue5.Text) + (txtChar.Text);
            }
            if (txtDgtValue6.Text != string.Empty)
            {
                try
                {
                    // Adds the number in column 5 of the last stored code for this key combination
                    // to 0. No separator follows this final segment.
                    val6 = Convert.ToInt32(txtDgtValue6.Text) + Convert.ToInt32(str.get_last_key(btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text).Rows[0][5].ToString());
                    txtProductCode.Text += val6.ToString(txtDgtValue6.Text);
                }
                catch
                {
                    // When the last-code lookup fails, for example because no row was returned or
                    // the value is not a number, the running number starts at 1. With 4 digits
                    // that gives "0001".
                    val6 = Convert.ToInt32(txtDgtValue6.Text) + 1;
                    txtProductCode.Text += val6.ToString(txtDgtValue6.Text);
                }
            }


        }

        private void btnAutoCode_Click(object sender, EventArgs e)
        {
            AutoCoding();
        }

        /// <summary>
        /// Creates a copy of the current item as a new record. Users whose admin row has a true
        /// value in column 4 are read-only and get a bilingual error. Everyone else triggers the
        /// Edit button and then the auto code button, in that order, so the copy receives a freshly
        /// generated code, and mode is then set to 0.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            Gen edt = new Gen();
            if (Convert.ToBoolean(edt.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                btnEdit.PerformClick();
                btnAutoCode.PerformClick();
                lblBalance1.BackColor = Color.LightSteelBlue;
                lblBalance2.BackColor = Color.LightSteelBlue;
                lblBalance3.BackColor = Color.LightSteelBlue;
                mode = 0;
            }
        }

        /// <summary>
        /// The four account pickers below work the same way. Before the search dialog opens, the
        /// current ID, if any, is stored in the shared AccID setting, which is left unchanged when
        /// the box is empty. On select == 1, cells 0 and 1 of the chosen row fill the ID and name
        /// boxes.
        /// </summary>
        private void btnSearchAcc9_Click(object sender, EventArgs e)
        {
            frmAccNameSearch f = new frmAccNameSearch();
            f.mode = 1; 
            if (txtAccIDSales.Text != string.Empty)
                Properties.Settings.Default.AccID = txtAccIDSales.Text;            
            f.ShowDialog();
            if (f.select == 1)
            {
                txtAccIDSales.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccNameSales.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void btnSearchAcc16_Click(object sender, EventArgs e)
        {
            frmAccNameSearch f = new frmAccNameSearch();
            f.mode = 1;
            if (txtAccIDPurchas.Text != string.Empty)
                Properties.Settings.Default.AccID = txtAccIDPurchas.Text;
            f.ShowDialog();
            if (f.select == 1)
            {
                txtAccIDPurchas.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccNamePurchas.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// When the typed account ID matches no account, both the ID and name boxes are cleared. An
        /// empty ID is also looked up, and it leaves both boxes empty whenever the lookup finds
        /// nothing.
        /// </summary>
        private void txtAccIDSales_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccIDSales.Text).Rows.Count == 0)
            {
                txtAccIDSales.Clear();
                txtAccNameSales.Clear();
            }
        }

        private void txtAccIDPurchas_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccIDPurchas.Text).Rows.Count == 0)
            {
                txtAccIDPurchas.Clear();
                txtAccNamePurchas.Clear();
            }
        }

        private void frmStockRecord_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The size and weight boxes use the same decimal check as the prices.
        /// </summary>
        private void txtLength_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtLength);
        }

        private void txtWidth_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtWidth);
        }

        private void txtHeight_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtHeight);
        }

        private void txtweight_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtweight);
        }

        private void txtArea_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtArea);
        }

        private void txtVolume_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtVolume);
        }
        /// <summary>
        /// Works like chk_numiric but also reformats a valid number with group separators. The
        /// number of decimals comes from the pattern in column 18 of the owner row. For instance,
        /// if that column held "00", then 1234.5 would become "1,234.50" under a culture that uses
        /// those symbols.
        /// </summary>
        private void chk_numiricAutoPrice(TextBox txt)
        {
            decimal x;
            var r = decimal.TryParse(txt.Text, out x);
            if (r == false)
            {
                txt.Clear(); return;
            }
            if (txt.Text != string.Empty)
                txt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txt.Text)));
        }
        private void txtAutoPrice1_Leave(object sender, EventArgs e)
        {
            chk_numiricAutoPrice(txtAutoPrice1);
        }

        private void txtAutoPrice2_Leave(object sender, EventArgs e)
        {
            chk_numiricAutoPrice(txtAutoPrice2);
        }

        private void txtAutoPrice3_Leave(object sender, EventArgs e)
        {
            chk_numiricAutoPrice(txtAutoPrice3);
        }

        private void txtAutoPrice4_Leave(object sender, EventArgs e)
        {
            chk_numiricAutoPrice(txtAutoPrice4);
        }

        private void txtAutoPrice5_Leave(object sender, EventArgs e)
        {
            chk_numiricAutoPrice(txtAutoPrice5);
        }

        /// <summary>
        /// Accepts whole numbers only: "15" stays, while "12.5" or "abc" clears the box.
        /// </summary>
        private void chk_Int(TextBox txt)
        {
            int x;
            var r = int.TryParse(txt.Text, out x);
            if (r == false)
            {
                txt.Clear();
            }
        }

        private void txtTaxPercent_Leave(object sender, EventArgs e)
        {
            chk_Int(txtTaxPercent);
        }

        private void btnSearchAcc17_Click(object sender, EventArgs e)
        {
            frmAccNameSearch f = new frmAccNameSearch();
            f.mode = 1;
            if (txtMatAccID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtMatAccID.Text;
            f.ShowDialog();
            if (f.select == 1)
            {
                txtMatAccID.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMatAccName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void txtMatAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtMatAccID.Text).Rows.Count == 0)
            {
                txtMatAccID.Clear();
                txtMatAccName.Clear();
            }
        }

        private void btnSearchAcc18_Click(object sender, EventArgs e)
        {
            frmAccNameSearch f = new frmAccNameSearch();
            f.mode = 1;
            if (txtGoodCostAccID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtGoodCostAccID.Text;
            f.ShowDialog();
            if (f.select == 1)
            {
                txtGoodCostAccID.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtGoodCostAccName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void txtGoodCostAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtGoodCostAccID.Text).Rows.Count == 0)
            {
                txtGoodCostAccID.Clear();
                txtGoodCostAccName.Clear();
            }
        }

        /// <summary>
        /// Opens the movement statement of this product. It needs the permission flag in column 96
        /// of the user's menu rights; without it a bilingual message is shown and nothing else
        /// happens.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen edt = new Gen();


            DataTable dt_pers = new DataTable();
            dt_pers = edt.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt_pers.Rows[0][96].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // With no product code there is nothing to report, so the method returns without
                // opening the statement or closing this card.
                if (txtProductCode.Text == string.Empty) return;

                // Only one statement window is kept on the main form: an open one is closed and
                // replaced. Its name follows the language setting ("ar" uses the Arabic name, any
                // other value uses the English one), and frmSearchOption.frm is reset first in
                // both branches.
                if (frmMain.get_main.prdActoin == null)
                {
                    frmMain.get_main.prdActoin = new StockStatment.frmPrdAcion();
                    frmSearchOption.frm = null;                    
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = txtProductCode.Text;                    
                    if (Properties.Settings.Default.language == "ar")
                        frmMain.get_main.prdActoin.PrdName = txtProductName.Text;
                    else
                        frmMain.get_main.prdActoin.PrdName = txtEnName.Text;
                   
                    // When the main form is running as a point of sale, the statement opens as a
                    // separate window rather than as an MDI child.
                    if (frmMain.get_main.IsfromPOS == false)
                        frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

                    frmMain.get_main.prdActoin.Show();
                }
                else
                {
                    frmMain.get_main.prdActoin.Close();
                    frmMain.get_main.prdActoin = new StockStatment.frmPrdAcion();
                    frmSearchOption.frm = null; 
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = txtProductCode.Text;
                    
                    if (Properties.Settings.Default.language == "ar")
                        frmMain.get_main.prdActoin.PrdName = txtProductName.Text;
                    else
                        frmMain.get_main.prdActoin.PrdName = txtEnName.Text;
                    
                    if (frmMain.get_main.IsfromPOS == false)
                        frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

                    frmMain.get_main.prdActoin.Show();
                }
                // The stock card closes itself after handing off to the statement.
                Close();
            }
        }
        /// <summary>
        /// Opens the report chooser for the product barcode voucher, book "1", with the first
        /// report option turned on.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {           
            frmFastReportVoucher f = new frmFastReportVoucher();
            f.voucher = "PrdBarcode";
            f.book = "1"; 
            f.RptNum1 = true;
            f.lblRbtTitle1.Text = "باركود المواد";
            f.ShowDialog();
        }
        /// <summary>
        /// Prints the item's barcode through FastReport after the user picks a printer.
        /// </summary>
        private void btnPrintBarcode_Click(object sender, EventArgs e)
        {
            // A barcode made only of spaces counts as missing. The user is told so and focus moves
            // to the product name box.
            if (string.IsNullOrEmpty(txtParcode.Text.Trim()))
            {                
                frmOK.get_Ok.lblText.Text = "باركود المادة غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtProductName.Focus();
            }
            else
            { 
                // Printing starts only when the printer dialog reports select == 1. Any exception
                // thrown by PrintFastReport is caught and reported as a report file that could not
                // be opened.
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                {
                    try
                    {
                        PrintFastReport();
                    }

                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                }
            }
        }

    }
}
