/*
 * Lays out a small progress form: two fixed rows, each a caption label beside an empty 28x28
 * picture box, and a progress bar under them. The bar's Maximum of 2 gives one step per row. The
 * picture boxes and the bar are public fields, so the caller sets their images and value; the form
 * never changes them itself. With ControlBox off the form has no close button, so the caller must
 * close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.NewFile
{
    /// <summary>
    /// Progress of the new-file wizard's work: creating the database (pictureBox1) and restoring
    /// the chart of accounts into it (pictureBox2); the wizard sets their images and progressBar1.
    /// </summary>
    public class frmLodingNewFile : Form
    {
        public PictureBox pictureBox1;
        public PictureBox pictureBox2;
        public ProgressBar progressBar1;

        public frmLodingNewFile()
        {
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            progressBar1 = new ProgressBar();
            Label lbl1 = new Label();
            Label lbl2 = new Label();
            pictureBox1.Location = new Point(330, 16);
            pictureBox2.Location = new Point(330, 52);
            // Both picture boxes share one 28x28 size, and StretchImage scales whatever image the
            // caller assigns to fill it.
            pictureBox1.Size = pictureBox2.Size = new Size(28, 28);
            pictureBox1.SizeMode = pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            lbl1.Location = new Point(20, 20);
            lbl2.Location = new Point(20, 56);
            lbl1.Size = lbl2.Size = new Size(300, 22);
            lbl1.Text = "انشاء قاعدة البيانات";
            lbl2.Text = "نسخ دليل الحسابات";
            progressBar1.Location = new Point(20, 96);
            progressBar1.Size = new Size(338, 20);
            progressBar1.Maximum = 2;
            Controls.AddRange(new Control[] { pictureBox1, lbl1, pictureBox2, lbl2, progressBar1 });
            ClientSize = new Size(380, 132);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // RightToLeft only mirrors text alignment for the Arabic captions; without
            // RightToLeftLayout the controls keep the absolute Locations set above.
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "انشاء ملف جديد";
        }
    }
}
