/*
 * Builds a borderless page of six label-and-control rows, a folder button beside the path box, and
 * a colour button whose BackColor holds the chosen colour. The static frm holds the first instance
 * constructed, whether get_wizard or a plain new made it, and get_wizard creates one only while
 * frm is null. The wizard reads the public controls directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.NewYear
{
    /// <summary>
    /// Step 2 of the new-year wizard: the company name, the new file (database) name and its
    /// folder, the new financial year and the file's colour. The page in the wizard is the one
    /// get_wizard returns, until the wizard sets frm to null.
    /// </summary>
    public class frm2 : Form
    {
        public static frm2 frm;

        public static frm2 get_wizard
        {
            get
            {
                if (frm == null) { frm = new frm2(); }
                return frm;
            }
        }

        public TextBox txtCoName;
        public TextBox txtFileName;
        public TextBox txtDir;
        public DateTimePicker dtpFrom;
        public DateTimePicker dtpTo;
        public Button btnColor;
        private Button btnDir;

        public frm2()
        {
            // Only the first instance registers itself; a later new frm2() leaves frm pointing at
            // the earlier one, so get_wizard keeps returning that one.
            if (frm == null) frm = this;
            txtCoName = new TextBox();
            txtFileName = new TextBox();
            txtDir = new TextBox();
            dtpFrom = new DateTimePicker();
            dtpTo = new DateTimePicker();
            btnColor = new Button();
            btnDir = new Button();
            // y starts at 16 and steps by 36, so the six rows sit at 16, 52, 88, 124, 160 and 196.
            // The folder button at y 87 therefore lines up with the third row, the path box.
            int y = 16;
            foreach (var row in new (string, Control)[] { ("اسم الشركة", txtCoName), ("اسم الملف", txtFileName), ("مسار الملف", txtDir),
                                                          ("بداية السنة المالية", dtpFrom), ("نهاية السنة المالية", dtpTo), ("لون الملف", btnColor) })
            {
                Label lbl = new Label();
                lbl.Location = new Point(400, y + 2);
                lbl.Size = new Size(150, 22);
                lbl.Text = row.Item1;
                row.Item2.Location = new Point(60, y);
                row.Item2.Size = new Size(330, 24);
                Controls.Add(lbl);
                Controls.Add(row.Item2);
                y += 36;
            }
            txtCoName.Name = "txtCoName";
            txtFileName.Name = "txtFileName";
            txtDir.Name = "txtDir";
            // The path box is read-only, so the folder can only be set through btnDir; the white
            // back colour keeps it from looking grey like a disabled box.
            txtDir.ReadOnly = true;
            txtDir.BackColor = Color.White;
            btnDir.Location = new Point(20, 87);
            btnDir.Size = new Size(34, 26);
            btnDir.Text = "...";
            btnDir.Click += new EventHandler(btnDir_Click);
            Controls.Add(btnDir);
            // Shrinks the colour button after the loop gave it 330x24, keeping its row position.
            btnColor.Size = new Size(80, 26);
            btnColor.BackColor = SystemColors.Control;
            btnColor.Click += new EventHandler(btnColor_Click);
            dtpFrom.Format = dtpTo.Format = DateTimePickerFormat.Short;
            FormBorderStyle = FormBorderStyle.None;
            RightToLeft = RightToLeft.Yes;
            BackColor = Color.White;
        }

        private void btnDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Cancelling the folder dialog leaves the previous path in place.
            if (fbd.ShowDialog() == DialogResult.OK)
                txtDir.Text = fbd.SelectedPath;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // Opening the dialog on the current colour means Cancel keeps it unchanged.
            cd.Color = btnColor.BackColor;
            if (cd.ShowDialog() == DialogResult.OK)
                btnColor.BackColor = cd.Color;
        }
    }
}
