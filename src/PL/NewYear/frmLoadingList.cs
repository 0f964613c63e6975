using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.NewYear
{
    /// <summary>
    /// Progress of the new-year wizard's work: creating the new database (pictureBox1), backing up
    /// the current one (pictureBox2), restoring it into the new one (pictureBox3), closing the
    /// accounts and the stock (pictureBox4) and entering the opening balances (pictureBox5); the
    /// wizard sets their images and progressBar1, and closes it when done.
    /// </summary>
    public class frmLoadingList : Form
    {
        public PictureBox pictureBox1;
        public PictureBox pictureBox2;
        public PictureBox pictureBox3;
        public PictureBox pictureBox4;
        public PictureBox pictureBox5;
        public ProgressBar progressBar1;

        public frmLoadingList()
        {
            string[] steps = { "انشاء قاعدة البيانات", "نسخ احتياطي للملف الحالي", "استعادة البيانات في الملف الجديد",
                               "اقفال الحسابات والمخزون", "الأرصدة الافتتاحية" };
            PictureBox[] boxes = new PictureBox[5];
            for (int i = 0; i < 5; i++)
            {
                boxes[i] = new PictureBox();
                boxes[i].Location = new Point(330, 16 + 36 * i);
                boxes[i].Size = new Size(28, 28);
                boxes[i].SizeMode = PictureBoxSizeMode.StretchImage;
                Label lbl = new Label();
                lbl.Location = new Point(20, 20 + 36 * i);
                lbl.Size = new Size(300, 22);
                lbl.Text = steps[i];
                Controls.Add(boxes[i]);
                Controls.Add(lbl);
            }
            pictureBox1 = boxes[0];
            pictureBox2 = boxes[1];
            pictureBox3 = boxes[2];
            pictureBox4 = boxes[3];
            pictureBox5 = boxes[4];
            progressBar1 = new ProgressBar();
            progressBar1.Location = new Point(20, 200);
            progressBar1.Size = new Size(338, 20);
            progressBar1.Maximum = 5;
            Controls.Add(progressBar1);
            ClientSize = new Size(380, 236);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "سنة مالية جديدة";
        }
    }
}
