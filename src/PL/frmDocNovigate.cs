/*
 * Shows the attachments linked to one record, one file at a time, in a picture box inside a
 * scrolling panel. On load, the reload handler picks one of three GetAttach queries from IsCash,
 * IsChic and ID, moves to the last row and calls get_att. get_att starts a BackgroundWorker that
 * reads the current row's file from the sharing folder or through get_attach_over_net, depending
 * on the ActiveNetShare setting. The worker leaves a decoded bitmap in result and sets IsImage,
 * and the completion handler uses both to choose what to display. positionAtt is the zero-based
 * row shown and txtPositionAtt shows it one-based; the navigation buttons move both and enable or
 * disable one another. The mouse wheel zooms the picture, dragging moves it, and a double-click
 * opens the file with its associated program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace ALTENIX.PL
{
    public partial class frmDocNovigate : Form
    {
        /// <summary>
        /// Data-layer object used for every attachment query and for fetching file bytes when the
        /// network share is active.
        /// </summary>
        GetAttach att = new GetAttach();
        /// <summary>
        /// Attachment rows for the current ID; column 0 of each row holds the file name, which is
        /// appended to SharingFolder to build the file path.
        /// </summary>
        DataTable dtAttach = new DataTable();
        /// <summary>
        /// Zero-based row shown; it becomes -1 when the query returns no rows, because it is set to
        /// Rows.Count - 1.
        /// </summary>
        int positionAtt = 0;
        /// <summary>
        /// Counts quarter turns applied by btnRotate_Click; getAttachLocal sets it back to 0 for
        /// each newly loaded file.
        /// </summary>
        int rotate = 0;
        /// <summary>
        /// When both flags are false the document query runs; if both are true, the cheque query
        /// runs last, so its result is the one kept.
        /// </summary>
        public bool IsCash = false;
        public bool IsChic = false;
        /// <summary>
        /// Written by chkImage on the worker thread and read by the completion handler to choose
        /// between the decoded bitmap and a generic attachment icon.
        /// </summary>
        bool IsImage = true;
        public string ID;
        /// <summary>
        /// Each wheel step scales the picture box by this factor, so a width of 717 becomes
        /// Convert.ToInt32(896.25) = 896.
        /// </summary>
        double ZOOMFACTOR = 1.25;
        /// <summary>
        /// Zoom limit: zooming in stops at five times the panel size, and zooming out stops at one
        /// fifth of it.
        /// </summary>
        int MINMAX = 5;
        /// <summary>
        /// Only assigned when the file decodes as an image, so after a non-image file it still
        /// holds the previous bitmap.
        /// </summary>
        System.Drawing.Image result;
        int iOldX;
        int iOldY;
        /// <summary>
        /// The grab point inside pictureBox1, recorded on mouse down, which MouseMove keeps under
        /// the cursor.
        /// </summary>
        int iClickX;
        int iClickY;
        /// <summary>
        /// True from a left or middle button press until the button is released; MouseMove only
        /// drags while it is set.
        /// </summary>
        bool clicked;

        public frmDocNovigate()
        {
            InitializeComponent();

            //======= zoom image ====
            OuterPanel.MouseWheel += new MouseEventHandler(PicBox_MouseWheel);
            OuterPanel.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            OuterPanel.AutoScroll = true;
            // The designer places the picture at (0,3); starting at the origin gives zoom and drag
            // a clean reference point.
            pictureBox1.Location = new Point(0, 0);
            OuterPanel.MouseEnter += new EventHandler(PicBox_MouseEnter);
            pictureBox1.MouseEnter += new EventHandler(PicBox_MouseEnter);
        }

        /// <summary>
        /// Follows the same steps as btnRelodeAttach_Click. With 3 rows, positionAtt becomes 2 and
        /// the text "3". Next stays disabled because 3 &lt; 3 is false, and Back is enabled because
        /// 3 &gt; 1. With no rows, the text "0" is replaced by "1" and every navigation button
        /// stays disabled.
        /// </summary>
        void get_attch_doc()
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            if(IsCash == false && IsChic == false)
                dtAttach = att.get_doc_attach(ID);

            if (IsCash)
                dtAttach = att.get_cash_attach_in_table(ID);

            if (IsChic)
                dtAttach = att.get_OpenChic_attach_in_table(ID);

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
        /// Treats the data as an image only if a Bitmap can be built from it. Building the Bitmap
        /// reads the stream, so callers must seek back to 0 before decoding again.
        /// </summary>
        bool chkImage(MemoryStream ms)
        {
            IsImage = true;
            try
            {
                System.Drawing.Image img = new Bitmap(ms);
                IsImage = true;
                return true;
            }
            catch
            {
                IsImage = false;  
                return false;
            }
        }
        /// <summary>
        /// Runs on the UI thread after the worker ends and replaces the loading picture. For
        /// non-image files it shows an icon, and it adds the current file name to the title.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dtAttach.Rows.Count > 0)
            {
                if(IsImage)
                    pictureBox1.Image = result;
                else
                    pictureBox1.Image = ALTENIX.Properties.Resources.document_attachment;

                Text = "عارض الصور-" + (dtAttach.Rows[positionAtt][0].ToString());

                
            }
            else
                pictureBox1.Image = ALTENIX.Properties.Resources.NoImage;

        }

        /// <summary>
        /// Each call creates a new worker. NoImage and then LoadingImage are shown at once, and the
        /// completion handler swaps in the real result.
        /// </summary>
        void get_att()
        {
            BackgroundWorker bw = null;
            try
            {
                Text = "عارض الصور";
                pictureBox1.Image = ALTENIX.Properties.Resources.NoImage;
                bw = new BackgroundWorker();
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += new DoWorkEventHandler(Att_worker);
                bw.RunWorkerAsync();
                pictureBox1.Image = ALTENIX.Properties.Resources.LoadingImage;
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            }
            catch
            {
                bw.CancelAsync();
            }
        }

        /// <summary>
        /// Runs off the UI thread. An exception from either read path sets IsImage to false, so the
        /// completion handler shows the attachment icon instead of failing.
        /// </summary>
        void Att_worker(object sender, DoWorkEventArgs e)
        {
            try
            {
                // With no rows there is nothing to read, and the completion handler shows NoImage.
                if (dtAttach.Rows.Count == 0)
                    return;

                if (Properties.Settings.Default.ActiveNetShare == false)
                    getAttachLocal();

                if (Properties.Settings.Default.ActiveNetShare == true)
                    get_att_over_net();

            }
            catch
            {
                IsImage = false;
            }
        }

        private void getAttachLocal()
        {
            // A new file starts upright, so the quarter-turn count starts again.
            rotate = 0;
            // The buffer is sized from the file length, and the whole file is read into memory
            // before it is decoded.
            long s = new FileInfo(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Length;
            FileStream fs = new FileStream(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Open, FileAccess.Read);
            byte[] myData = new byte[s];
            try
            {
                fs.Read(myData, 0, (int)s);
            }
            finally
            {
                fs.Close();
                fs.Dispose();
            }
            MemoryStream ms = new MemoryStream();
            ms.Write(myData, 0, (int)s);
            ms.Seek(0, SeekOrigin.Begin);
            if (chkImage(ms))
            {
                ms.Seek(0, SeekOrigin.Begin);
                // A Bitmap built from a stream depends on that stream, so a separate copy is kept
                // in result before ms is closed.
                using (System.Drawing.Image img = new Bitmap(ms))
                    result = new Bitmap(img);
            }

            ms.Close();
        }

        private void get_att_over_net()
        {
            // The network call returns a table whose first cell holds the whole file as a byte
            // array. It is looked up by the same SharingFolder path as in local mode.
            byte[] b = ((byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0]);
            MemoryStream ms2 = new MemoryStream();
            ms2.Write(b, 0, b.Length);
            ms2.Seek(0, SeekOrigin.Begin);
            if (chkImage(ms2))
            {
                ms2.Seek(0, SeekOrigin.Begin);
                // Same decode-and-copy pattern as the local path, so result stays valid after ms2
                // is closed.
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms2))
                    result = new Bitmap(img);
            }
            ms2.Close();
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            // RotateFlip changes the image in place, so each step adds to the current orientation.
            // Every click turns it by a further 90 degrees, and the fourth click also resets the
            // counter.
            rotate++;
            try
            {
                System.Drawing.Image img = pictureBox1.Image;
                if (rotate == 1)
                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);

                if (rotate == 2)
                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);

                if (rotate == 3)
                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);

                if (rotate > 3)
                {
                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    rotate = 0;
                }

                pictureBox1.Image = img;
            }
            catch
            { }
        }

        /// <summary>
        /// Reruns the attachment query for the current ID, shows the last row, and sets the
        /// navigation buttons as get_attch_doc does. frmDocNovigate_Load also triggers it for the
        /// first view.
        /// </summary>
        private void btnRelodeAttach_Click(object sender, EventArgs e)
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            if (IsCash == false && IsChic == false)
                dtAttach = att.get_doc_attach(ID);

            if (IsCash)
                dtAttach = att.get_cash_attach_in_table(ID);

            if (IsChic)
                dtAttach = att.get_OpenChic_attach_in_table(ID);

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
        /// Example with 3 rows at position 2 and text "3": the position drops to 1, and 3 &lt;= 3
        /// enables Next and Last. The text becomes "2". Going down to position 0 disables Back and
        /// First.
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
                if (positionAtt == 0)
                {
                    btnBackAtt.Enabled = false;
                    btnfirstestAtt.Enabled = false;
                }
                txtPositionAtt.Text = Convert.ToInt32(positionAtt + 1).ToString();
                get_att();
            }
            catch
            {
            }
        }

        /// <summary>
        /// After the position is set to 0 the text is "1", so the check below passes and Next and
        /// Last are enabled before the first row loads.
        /// </summary>
        private void btnfirstestAtt_Click(object sender, EventArgs e)
        {
            try
            {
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
        /// The text is incremented from its own value, not from positionAtt. With 3 rows, moving to
        /// position 1 keeps Next enabled because 1 &lt; 2, and moving to 2 disables Next and Last.
        /// </summary>
        private void btnNextAtt_Click(object sender, EventArgs e)
        {
            try
            {
                positionAtt++;
                txtPositionAtt.Text = (Convert.ToInt32(txtPositionAtt.Text) + 1).ToString();
                if (positionAtt > 0)
                {
                    btnBackAtt.Enabled = true;
                    btnfirstestAtt.Enabled = true;
                }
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
            {
            }
        }

        /// <summary>
        /// Jumps to the final row, so Next and Last are disabled; Back and First are enabled only
        /// when there is more than one row.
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
            {
            }
        }

        private void frmDocNovigate_Load(object sender, EventArgs e)
        {
            BringToFront();
            Focus();
            // KeyPreview lets the form's KeyDown handler see Escape even when a button has focus.
            KeyPreview = true;
            // Runs the reload handler, which performs the first query and load.
            btnRelodeAttach.PerformClick();
        }

        private void frmDocNovigate_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// In local mode the shared file is opened in place through Process.Start. In network mode
        /// the bytes are first written to a file of the same name in SharingOverNet, overwritten if
        /// it exists, and that copy is opened. Errors in either branch are ignored.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (Properties.Settings.Default.ActiveNetShare == false)
            {
                try
                {
                    System.Diagnostics.Process.Start(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());
                }
                catch
                { }
            }

            // The network branch runs only when the SharingOverNet directory exists on this
            // machine.
            if (Properties.Settings.Default.ActiveNetShare == true && System.IO.Directory.Exists(Properties.Settings.Default.SharingOverNet))
            {
                try
                {
                    byte[] b = ((byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0]);
                    MemoryStream ms1 = new MemoryStream();
                    ms1.Write(b, 0, b.Length);
                    ms1.Seek(0, SeekOrigin.Begin);

                    using (FileStream output = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Create))
                    {
                        ms1.CopyTo(output);
                        output.Flush();
                    }
                    System.Diagnostics.Process.Start(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString());

                    ms1.Close();
                }
                catch
                { }
            }
            
        }

        /// <summary>
        /// Saves the current attachment to a path the user chooses, proposing the stored file name.
        /// A local file is copied with overwrite, and a network file is written from the fetched
        /// bytes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dtAttach.Rows.Count == 0)
                return;

            SaveFileDialog sav = new SaveFileDialog();
            sav.FilterIndex = 2;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                sav.FileName = dtAttach.Rows[positionAtt][0].ToString();
                sav.Title = "تنزيل المرفقات";
                if (sav.ShowDialog() == DialogResult.OK)
                {
                    if (Properties.Settings.Default.ActiveNetShare == false)
                        System.IO.File.Copy(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString(), sav.FileName, true);

                    if (Properties.Settings.Default.ActiveNetShare == true)
                    {
                        byte[] b = ((byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString()).Rows[0][0]);
                        MemoryStream ms1 = new MemoryStream(b);
                        FileStream file = new FileStream(sav.FileName, FileMode.Create, FileAccess.Write);
                        ms1.WriteTo(file);
                        file.Close();
                        ms1.Close();
                    }
                }
            }
            catch
            {
                // Any failure in the copy or download is shown in the shared frmOK dialog, naming
                // the file.
                frmOK.get_Ok.lblText.Text = " تعذر تنزيل الملف " + dtAttach.Rows[positionAtt][0].ToString() + " اما الملف تم حذفه أو انه مشغول من قبل مستخدم آخر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Prints a single page drawn by myPrintDocument2_PrintPage once the user confirms the
        /// print dialog.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument prt = new PrintDocument();
            PrintDialog prts = new PrintDialog();
            prt.PrintPage += new PrintPageEventHandler(myPrintDocument2_PrintPage);
            prts.Document = prt;
            if (prts.ShowDialog() == DialogResult.OK)
            {
                prt.Print();
            }
        }

        private void myPrintDocument2_PrintPage(Object sender,
   System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Renders the picture box as displayed into a fixed 2100×2970 bitmap, limited to the
            // image's pixel size, and draws it at the page's top-left. HasMorePages is never set,
            // so only one page prints.
            Bitmap bmp = new Bitmap(2100,2970);
            pictureBox1.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, pictureBox1.Image.Width,pictureBox1.Image.Height));
            e.Graphics.DrawImage(bmp, 0, 0);
            bmp.Dispose();
        }

        /// <summary>
        /// Zoom In pic
        /// </summary>
        private void ZoomIn()
        {
            // With the designer's 720×498 panel, zooming in stops once the width reaches 3600 or
            // the height reaches 2490. StretchImage makes the image fill each new size.
            if ((pictureBox1.Width < (MINMAX * OuterPanel.Width))
                && (pictureBox1.Height < (MINMAX * OuterPanel.Height)))
            {
                pictureBox1.Width = Convert.ToInt32(pictureBox1.Width * ZOOMFACTOR);
                pictureBox1.Height = Convert.ToInt32(pictureBox1.Height * ZOOMFACTOR);
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            }
        }

        /// <summary>
        /// Zoom Out Pic
        /// </summary>
        private void ZoomOut()
        {
            // The limits use integer division, so with a 720×498 panel zooming out stops at a
            // width of 144 or a height of 99.
            if ((pictureBox1.Width > (OuterPanel.Width / MINMAX))
                && (pictureBox1.Height > (OuterPanel.Height / MINMAX)))
            {
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox1.Width = Convert.ToInt32(pictureBox1.Width / ZOOMFACTOR);
                pictureBox1.Height = Convert.ToInt32(pictureBox1.Height / ZOOMFACTOR);
            }
        }

        private Point ConvertFromChildToForm(int x, int y, Control control)
        {
            Point p = new Point(x, y);
            // Converts through screen coordinates to turn a point inside the child control into a
            // point in this form's client area.
            return this.PointToClient(control.PointToScreen(p));
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
            {
                Point p = this.ConvertFromChildToForm(e.X, e.Y, pictureBox1);
                iOldX = p.X;
                iOldY = p.Y;
                iClickX = e.X;
                iClickY = e.Y;
                clicked = true;
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (clicked)
            {
                Point p = new Point();
                // Adding Left and Top gives the cursor position in panel coordinates. Subtracting
                // the grab offset keeps the grabbed pixel under the cursor; for example, grab x 50
                // with Left 0 and then e.X 60 sets Left to 10.
                p.X = e.X + pictureBox1.Left;
                p.Y = e.Y + pictureBox1.Top;
                pictureBox1.Left = p.X - iClickX;
                pictureBox1.Top = p.Y - iClickY;
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            clicked = false;
        }

        private void PicBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // A negative delta zooms out. After either zoom the box is centred, and the offset
            // goes negative when the box is larger than the panel: (720 - 896) / 2 = -88, so it
            // overhangs equally on both sides.
            if (e.Delta < 0)
            {
                ZoomOut();
                int left = (OuterPanel.Size.Width - pictureBox1.Size.Width)/2;
                int top = (OuterPanel.Size.Height - pictureBox1.Size.Height)/2;
                pictureBox1.Location = new Point(left, top);
            }
            else
            {
                ZoomIn();
                int left = (OuterPanel.Size.Width - pictureBox1.Size.Width) / 2;
                int top = (OuterPanel.Size.Height - pictureBox1.Size.Height) / 2;
                pictureBox1.Location = new Point(left, top);
            }
        }

        private void PicBox_MouseEnter(object sender, EventArgs e)
        {
                // Focus is moved to the picture box whenever the cursor enters it or the panel.
                if (!pictureBox1.Focused)
                {
                    pictureBox1.Focus();
                }
        }
    }
}
