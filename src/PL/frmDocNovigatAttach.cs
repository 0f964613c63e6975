/*
 * A borderless image viewer that lists the attachments of one record and shows them one at a time.
 * A load step (on Shown, on reload or through get_attachNovigate) fills dtAttach from the
 * BL.GetAttach source chosen by isCash, IsChic and Doc, then starts at the last row. The
 * navigation buttons move positionAtt, and get_att loads that row on a BackgroundWorker, either
 * from the SharingFolder on disk or as bytes from a network call. The worker leaves its bitmap in
 * result and its verdict in IsImage, and the completion handler shows one of them. Mouse dragging
 * pans the picture box inside OuterPanel, and the wheel zooms it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace ALTENIX.PL
{
    public partial class frmDocNovigatAttach : Form
    {
        /// <summary>
        /// Single shared instance. get_AttNov creates it on demand, and the constructor registers
        /// itself here if the slot is empty. FormClosing and the FormClosed handler both clear the
        /// slot so the next get_AttNov builds a fresh form.
        /// </summary>
        public static frmDocNovigatAttach frm =null;
        /// <summary>
        /// Bitmap made by the worker thread and read by bw_RunWorkerCompleted. It is only replaced
        /// when the loaded bytes are an image, so on non-images it keeps the previous value and
        /// IsImage decides that it is not shown.
        /// </summary>
        Image result;

        private int iOldX; // Old picture box x co-ordinate
        private int iOldY; // Old picture box y co-ordinate
        private int iClickX; // Mouse's x co-ordinate
        private int iClickY; // Mouse's y co-ordinate
        private bool clicked = false; // To indicate left or middle mouse button click
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        public static frmDocNovigatAttach get_AttNov
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmDocNovigatAttach();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }

        /// <summary>
        /// The three loaders check isCash and IsChic in turn, and when both are true the IsChic
        /// table wins because it is loaded last.
        /// </summary>
        public bool isCash = false;//حالة عرض مرفق النقدية
        public bool IsChic = false;//حالة عرض مرفق الشيكات
        #region تعريفات المرفقات
        /// <summary>
        /// Quarter-turn counter for btnRotate. getAttachLocal resets it for each new image.
        /// </summary>
        int rotate = 0;
        public string Doc = "";
        ALTENIX.BL.GetAttach att = new BL.GetAttach();
        System.Data.DataTable dtAttach = new DataTable();
        /// <summary>
        /// Zero-based row in dtAttach, shown one-based in txtPositionAtt. It is -1 while the table
        /// is empty.
        /// </summary>
        private int positionAtt = 0;
        /// <summary>
        /// Written by chkImage and Att_worker on the worker thread, read on completion to choose
        /// between result and the generic attachment icon.
        /// </summary>
        bool IsImage = true;
        #endregion 
        public frmDocNovigatAttach()
        {
            InitializeComponent();
            // The wheel is hooked on the scrolling panel, which then drives zoom through
            // PicBox_MouseWheel.
            OuterPanel.MouseWheel += new MouseEventHandler(PicBox_MouseWheel);
            OuterPanel.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            OuterPanel.AutoScroll = true;
            // Starts the picture at the panel's origin, so later zooming and dragging move it
            // relative to that corner.
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);

            BL.ToolTripText tt = new BL.ToolTripText();
            tt.frm = this;
            tt.tip = toolTip1;
            tt.Apply_toolTip();
            if (frm == null) frm = this;
        }

        /// <summary>
        /// Each wheel step scales the box by 1.25. MINMAX bounds the box between one fifth and five
        /// times the panel size.
        /// </summary>
        double ZOOMFACTOR = 1.25;
        int MINMAX = 5;


        /// <summary>
        /// Tests the stream by trying to build a Bitmap from it. The attempt moves the stream
        /// position, so both callers seek back to 0 before decoding again.
        /// </summary>
        bool chkImage(MemoryStream ms)
        {
            IsImage = true;
            try
            {
                Image newImage = new Bitmap(ms);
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
        /// Runs after the worker ends. With rows present, the title gets the current file name from
        /// column 0. With no rows it shows the NoImage resource.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dtAttach.Rows.Count > 0)
            {
                if (IsImage)
                    pictureBox1.Image = result;
                else
                    pictureBox1.Image = Properties.Resources.document_attachment;
                lblMenu.Text = "عارض الصور-" + dtAttach.Rows[positionAtt][0].ToString();
            }
            else
                pictureBox1.Image = Properties.Resources.NoImage;

        }
        /// <summary>
        /// Resets the title, shows the loading image while the worker reads the file, and leaves
        /// the final picture to bw_RunWorkerCompleted. A new worker is made on every call.
        /// </summary>
        private void get_att()
        {
            BackgroundWorker worker  = null;
            try
            {
                lblMenu.Text = "عارض الصور";
                pictureBox1.Image = Properties.Resources.NoImage;
                worker = new BackgroundWorker();
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(Att_worker);//يحمل الرسمة إلى مربع الصورة
                worker.RunWorkerAsync();
                pictureBox1.Image = Properties.Resources.LoadingImage;
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            }
            catch
            {
                worker.CancelAsync();
            }
        }
        /// <summary>
        /// Runs on the worker thread. An empty table returns early, and any exception is swallowed
        /// with IsImage cleared, so completion then shows the generic attachment icon.
        /// </summary>
        private void Att_worker(object sender, DoWorkEventArgs e)
        {
            try
            {
                // An empty table skips loading, so completion shows NoImage.
                if (dtAttach.Rows.Count == 0) return;
                // The setting is read twice rather than with if/else, but only one branch runs for
                // a given value.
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
        /// <summary>
        /// Reads the whole file named in the current row from SharingFolder into memory. The file
        /// handle is then released before decoding.
        /// </summary>
        void getAttachLocal()
        {
            rotate = 0;
            string filename = dtAttach.Rows[positionAtt][0].ToString();
            long FileLen = new System.IO.FileInfo(Properties.Settings.Default.SharingFolder + "\\" + filename).Length;
            FileStream fs = new FileStream(Properties.Settings.Default.SharingFolder + "\\" + filename, FileMode.Open, FileAccess.Read);
            byte[] barray = new byte[FileLen];
            try
            {
                fs.Read(barray, 0, (int)FileLen);
            }
            finally
            {
                fs.Close();
                fs.Dispose();
            }
            MemoryStream m = new MemoryStream();
            m.Write(barray, 0, (int)FileLen);
            m.Seek(0, SeekOrigin.Begin);
            if (chkImage(m))
            {
                m.Seek(0, SeekOrigin.Begin);
                // Copying into a new Bitmap detaches result from the MemoryStream, which GDI+
                // would otherwise need kept open for the image's lifetime. That is why m can be
                // closed right after.
                using (Image img = new Bitmap(m))
                    result = new Bitmap(img);
            }
            m.Close();
        }
       void get_att_over_net()
        {
            // Asks BL for the file as a table and expects the raw bytes in the first cell. An
            // empty table throws here, Att_worker catches it, and completion shows the attachment
            // icon.
            DataTable dtt = att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());
            byte[] barray = (byte[])dtt.Rows[0][0];
            MemoryStream m = new MemoryStream();
            m.Write(barray, 0, barray.Length);
            m.Seek(0, SeekOrigin.Begin);
            if (chkImage(m))
            {
                m.Seek(0, SeekOrigin.Begin);
                using (Image img = Image.FromStream(m))
                    result = new Bitmap(img);
            }
            m.Close();
        }
        /// <summary>
        /// The same load sequence as the Shown and reload handlers, public so callers can refresh
        /// after setting Doc, isCash or IsChic. Example: 3 rows gives positionAtt 2 and text "3".
        /// Then 3 &lt; 3 is false, so next and last stay off, and 3 &gt; 1 enables back and first.
        /// With 0 rows the text "0" is forced to "1" and every arrow stays disabled.
        /// </summary>
        public  void get_attachNovigate()
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            if (!isCash && !IsChic)
                dtAttach = att.get_doc_attach(this.Doc);
            if (isCash)
                dtAttach = att.get_cash_attach_in_table(this.Doc);
            if (IsChic)
                dtAttach = att.get_OpenChic_attach_in_table(this.Doc);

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
        private void btnLastestAtt_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the last row. With more than one row, back and first turn on and next
                // and last turn off.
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

        private void btnNextAtt_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the index and the displayed number go up by one. Example with 3 rows: from
                // 0 to 1 leaves next on, and from 1 to 2 meets 2 >= 2, which disables next and
                // last.
                positionAtt++;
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
                if (Convert.ToInt32(txtPositionAtt.Text) > dtAttach.Rows.Count)
                {
                    btnNextAtt.Enabled = false;
                    btnLastestAtt.Enabled = false;
                }
                get_att();
            }
            catch { }
        }

        private void btnBackAtt_Click(object sender, EventArgs e)
        {
            try
            {
                // Example with 3 rows: from position 2 the index becomes 1, text "3" <= 3
                // re-enables next and last, and the text becomes "2". Reaching 0 disables back and
                // first.
                positionAtt = positionAtt - 1;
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
            catch { }
        }

        private void btnfirstestAtt_Click(object sender, EventArgs e)
        {
            try
            {
                // At position 0 the text is "1", which always satisfies 1 <= 2, so next and last
                // are enabled and back and first are disabled.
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
            catch { }
        }
        /// <summary>
        /// The initial load happens on Shown, so Doc, isCash and IsChic must be set before the form
        /// is displayed.
        /// </summary>
        private void frmDocNovigatAttach_Shown(object sender, EventArgs e)
        {
            btnNextAtt.Enabled = false;
            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            if (!isCash && !IsChic)
                dtAttach = att.get_doc_attach(this.Doc);
            if (isCash)
                dtAttach = att.get_cash_attach_in_table(this.Doc);
            if (IsChic)
                dtAttach = att.get_OpenChic_attach_in_table(this.Doc);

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
        /// Re-queries the attachment list, so rows added or removed since the form opened are
        /// picked up, and restarts at the last row.
        /// </summary>
        private void btnRelodeAttach_Click(object sender, EventArgs e)
        {
            btnNextAtt.Enabled = false;

            btnLastestAtt.Enabled = false;
            btnBackAtt.Enabled = false;
            btnfirstestAtt.Enabled = false;

            if (!isCash && !IsChic)
                dtAttach = att.get_doc_attach(this.Doc);
            if (isCash)
                dtAttach = att.get_cash_attach_in_table(this.Doc);
            if (IsChic)
                dtAttach = att.get_OpenChic_attach_in_table(this.Doc);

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
        /// Opens the current attachment in the program the shell associates with its extension. Any
        /// failure is ignored.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (Properties.Settings.Default.ActiveNetShare == false)
            {
                try
                {
                    System.Diagnostics.Process.Start(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());
                }
                catch { }
            }
            // In network mode the bytes are written under SharingOverNet with the same file name,
            // overwriting any earlier copy through FileMode.Create. That copy is then opened, and
            // only when that folder exists.
            if (Properties.Settings.Default.ActiveNetShare == true && System.IO.Directory.Exists(Properties.Settings.Default.SharingOverNet))
            {
                try
                {
                    DataTable dtt = att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[positionAtt][0].ToString());
                    byte[] barray = (byte[])dtt.Rows[0][0];
                    MemoryStream m = new MemoryStream();
                    m.Write(barray, 0, barray.Length);
                    m.Seek(0, SeekOrigin.Begin);
                    using (FileStream fs = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString(), FileMode.Create)) //destination file
                    {
                        m.CopyTo(fs);
                        fs.Flush();
                    }
                    System.Diagnostics.Process.Start(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[positionAtt][0].ToString());
                    m.Close();
                }
                catch { }
            }
        }

        private void frmDocNovigatAttach_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            // The counter runs 1 to 4 with one quarter turn per click, and the fourth click also
            // resets it to 0. The turn is applied in place to the shown image.
            rotate++;
            try
            {
                // RotateFlip changes the shown Image object itself, and assigning it back hands
                // the turned picture to the box. A null image throws and the catch ignores it.
                System.Drawing.Image i = pictureBox1.Image;
                if (rotate == 1)
                    i.RotateFlip(RotateFlipType.Rotate90FlipNone);
                if (rotate == 2)
                    i.RotateFlip(RotateFlipType.Rotate90FlipNone);
                if (rotate == 3)
                    i.RotateFlip(RotateFlipType.Rotate90FlipNone);
                if (rotate > 3)
                {
                    i.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    rotate = 0;

                }
                pictureBox1.Image = i;
            }
            catch
            {
            }
        }

        #region zoom

        /// <summary>
        /// Grows the box by 25% only while both sides are under five times the panel's. Example:
        /// width 359 becomes 448.75, and Convert.ToInt32 rounds it to 449. The width cap for a
        /// 370-wide panel is 1850.
        /// </summary>
        private void ZoomIn()
        {
            if (pictureBox1.Width < MINMAX * OuterPanel.Width && pictureBox1.Height < MINMAX * OuterPanel.Height)
            {
                pictureBox1.Width = Convert.ToInt32(pictureBox1.Width * ZOOMFACTOR);
                pictureBox1.Height = Convert.ToInt32(pictureBox1.Height * ZOOMFACTOR);
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            }

        }

        /// <summary>
        /// Shrinks only while both sides exceed a fifth of the panel, so 74 for a width of 370.
        /// Example: 449 / 1.25 = 359.2, which becomes 359.
        /// </summary>
        private void ZoomOut()
        {
            if (pictureBox1.Width > OuterPanel.Width / MINMAX && pictureBox1.Height > OuterPanel.Height / MINMAX)
            {
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox1.Width = Convert.ToInt32(pictureBox1.Width / ZOOMFACTOR);
                pictureBox1.Height = Convert.ToInt32(pictureBox1.Height / ZOOMFACTOR);
            }
        }
        /// <summary>
        /// A negative Delta zooms out and any other value zooms in. Both then center the box in the
        /// panel, and when the box is larger the offsets turn negative so the centers line up.
        /// Example: panel 370 and box 449 give x = -39.
        /// </summary>
        private void PicBox_MouseWheel(object sender, MouseEventArgs e)
        {
            int x, y;
            if (e.Delta < 0)
            {
                ZoomOut();
                x = (OuterPanel.Size.Width - pictureBox1.Size.Width) / 2;
                y = (OuterPanel.Size.Height - pictureBox1.Size.Height) / 2;
                pictureBox1.Location = new System.Drawing.Point(x,y  );
            }
            else
            {
                ZoomIn();
                x = (OuterPanel.Size.Width - pictureBox1.Size.Width) / 2;
                y = (OuterPanel.Size.Height - pictureBox1.Size.Height) / 2;
                pictureBox1.Location = new System.Drawing.Point(x, y);
            }
        }
        /// <summary>
        /// Focuses the picture box when the pointer enters it.
        /// </summary>
        private void PicBox_MouseEnter(object sender, EventArgs e)
        {
            {   // Give the focus to the picture box
                if (!pictureBox1.Focused)
                {
                    pictureBox1.Focus();
                }
            }
        }


        #endregion

        /// <summary>
        /// Converts (x, y) from the control's coordinates to the form's and returns that point.
        /// </summary>
        Point ConvertFromChildToForm(int x, int y, Control control)
        {
            Point p = new Point(x, y);   // Store the point location in a var for ease of use

            // Convert the point through screen coordinates
            p = this.PointToClient(control.PointToScreen(p));

            return p;   // Return the point to the caller
        }
        #region حركة اكثر من الجهة

        /// <summary>
        /// Only the left or middle button starts a drag. iClickX and iClickY keep the grab point
        /// inside the box for MouseMove.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
            {
                Point ConvedLoc = ConvertFromChildToForm(e.X, e.Y, pictureBox1);
                iOldX = ConvedLoc.X;
                iOldY = ConvedLoc.Y;
                iClickX = e.X;
                iClickY = e.Y;
                clicked = true;
            }
        }

        /// <summary>
        /// Keeps the grabbed pixel under the cursor. Example: grabbed at e.X 10 with Left 0, and
        /// the cursor now at e.X 15 gives Left = 15 + 0 - 10 = 5.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (clicked) // If either left or middle mouse button has been clicked
            {
                Point ConvedLoc = new Point();

                // Change the mouse co-ordinates relative to parent control
                ConvedLoc.X = e.X + pictureBox1.Left;
                ConvedLoc.Y = e.Y + pictureBox1.Top;

                // Change the picture box's top and left values in order to move it
                pictureBox1.Left = ConvedLoc.X - iClickX;
                pictureBox1.Top = ConvedLoc.Y - iClickY;
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            clicked = false; // Reset the click indicator
        }

        #endregion

    }
}
